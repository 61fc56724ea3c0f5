using System.Linq;
using soldeRio;
using tordeTo.Encje;
using Xunit;

namespace Produkcja.Tests
{
    /// <summary>The Subiekt GT database of the SQL Server stand-in (erp/SubiektGT.*), one per test class.</summary>
    public class SerwerGT : SerwerSql
    {
        /// <summary>
        /// A single database, GT, is loaded from the schema script and then the seed script.
        /// </summary>
        public SerwerGT() : base("GT=stubs/SqlServer/erp/SubiektGT.schema.sql,stubs/SqlServer/erp/SubiektGT.seed.sql") { }

        public BazaSubiektaGT Polacz(string baza)
        {
            var b = new BazaSubiektaGT();
            string err;
            // The connection error text is used as the assertion message when connecting fails.
            Assert.True(b.PolaczZBazaSubiekta(Polaczenie(baza), out err, false, false), err);
            return b;
        }
    }

    /// <summary>BazaSubiektaGT's managers on the GT stand-in database.</summary>
    public class SoldeRioTests : IClassFixture<SerwerGT>
    {
        readonly SerwerGT serwer;
        /// <summary>
        /// A new connection is opened for each test, because the class is created again for each
        /// one.
        /// </summary>
        readonly BazaSubiektaGT baza;

        public SoldeRioTests(SerwerGT serwer)
        {
            this.serwer = serwer;
            baza = serwer.Polacz("GT");
        }

        [Fact]
        public void Towar_ze_stanami_magazynowymi()
        {
            ITowarERP towar;
            string err;
            Assert.True(baza.Towary.PobierzTowar(out towar, out err, 1), err);
            Assert.Equal("BLAT-01", towar.Symbol);
            // Only the stock row for warehouse 1 is checked.
            Assert.Equal(40m, towar.StanyMagazynowe.Single(s => s.Magazyn_Id == 1).Stan);
        }

        [Fact]
        public void Zamowienie_od_klienta_z_pozycjami()
        {
            IDokumentERP dok;
            string err;
            Assert.True(baza.Dokumenty.PobierzDokument(out dok, out err, 1), err);
            Assert.Equal(TypDokumentuGT.ZK, dok.TypDokumentuGT);
            // Positions are sorted by id so the order of the symbols is fixed.
            Assert.Equal(new[] { "STOL-01", "BLAT-01" }, dok.PozycjeDokumentu.OrderBy(p => p.Id).Select(p => p.Towar.Symbol).ToArray());
        }

        [Fact]
        public void Adresy_kontrahenta()
        {
            IKontrahentERP kh;
            string err;
            Assert.True(baza.Kontrahenci.PobierzKontrahenta(out kh, out err, 1), err);
            Assert.Equal("Warszawa", kh.AdresSiedziby.Miejscowosc);
            // The registered address and the delivery address are separate objects with different
            // towns.
            Assert.Equal("Piaseczno", kh.AdresDostawy.Miejscowosc);
        }

        [Fact]
        public void Cena_towaru_z_ostatniej_dostawy()
        {
            decimal cena;
            // Item 2's price is taken from its last delivery, which is 25.
            Assert.True(baza.PobierzCeneTowaru(2, out cena));
            Assert.Equal(25m, cena);
        }

        [Fact]
        public void Parowanie_dokumentow_w_obie_strony()
        {
            IDokumentERP pz, zk;
            string err;
            // Pairs document 2 (PZ) with document 1 (ZK); afterwards each one shows the other's
            // full number.
            Assert.True(baza.DoParujDokument(2, 1));
            Assert.True(baza.Dokumenty.PobierzDokument(out pz, out err, 2), err);
            Assert.True(baza.Dokumenty.PobierzDokument(out zk, out err, 1), err);
            Assert.Equal("ZK 1/2024", pz.DoDokNrPelny);
            Assert.Equal("PZ 1/2024", zk.DoDokNrPelny);
        }

        [Fact]
        public void Okresy_kalendarza_umowy_maja_wlasne_id()
        {
            // Two calendar periods of contract 7, with ids 11 and 12.
            baza.BazaSQL.Zapytanie("INSERT INTO plb_UmowaKalendarz (uk_Id, uk_IdUmowy, uk_IdKalendarza, uk_DataOd) VALUES (11, 7, 1, '2024-01-01'), (12, 7, 2, '2024-07-01')");
            IUmowa_KalendarzERP[] okresy;
            string err;
            Assert.True(baza.Umowa_Kalendarze.PobierzUmowa_Kalendarze(out okresy, out err, new[] { 7 }), err);
            // The periods keep the ids of their own rows, not the contract's id.
            Assert.Equal(new[] { 11, 12 }, okresy.Select(o => o.Id).OrderBy(i => i).ToArray());
        }

        [Fact]
        public void Stan_na_dzien_przed_pozniejszymi_wydaniami()
        {
            // The receipt of 3000 screws (2024-02-20) is issued later, 1000 on 2024-03-10 and 2000 on 2024-03-20.
            baza.BazaSQL.Zapytanie(@"UPDATE dok_MagRuch SET mr_Pozostalo = 0 WHERE mr_Id = 3
                INSERT INTO dok_MagRuch (mr_Id, mr_DoId, mr_SeriaId, mr_PozId, mr_TowId, mr_MagId, mr_Data, mr_Ilosc, mr_Pozostalo)
                    VALUES (31, 3, 3, 31, 3, 1, '2024-03-10', 1000, 0), (32, 3, 3, 32, 3, 1, '2024-03-20', 2000, 0)");
            ITowarERP towar;
            IStanMagazynowyERP[] stany;
            string err;
            Assert.True(baza.Towary.PobierzTowar(out towar, out err, 3), err);
            // Stock is 0 before the receipt, the full 3000 after it, 2000 between the two issues,
            // and 0 on the day of the second issue, so movements dated on the queried day are
            // counted.
            foreach (var dzien in new[] { new { Data = "2024-02-01", Stan = 0m }, new { Data = "2024-03-01", Stan = 3000m }, new { Data = "2024-03-15", Stan = 2000m }, new { Data = "2024-03-20", Stan = 0m } })
            {
                Assert.True(baza.StanyMagazynowe.PobierzStanyMagazynoweNaDzien(out stany, out err, towar, System.DateTime.Parse(dzien.Data)), err);
                Assert.Equal(dzien.Stan, stany.Single().Stan);
            }
        }

        [Fact]
        public void Zalegly_urlop_z_poprzedniego_roku()
        {
            // 2023 brings no overdue leave and carries 13 of its 26 days into 2024.
            baza.BazaSQL.Zapytanie("INSERT INTO pr_Urlopy (pur_Id, pur_IdPracownika, pur_Rok, pur_ZaleglyUrlop, pur_WymiarUrlopu) VALUES (1, 3, 2023, 0, 26), (2, 3, 2024, 13, 26)");
            IPracownikERP pracownik;
            string err;
            Assert.True(baza.Pracownicy.PobierzPracownika(out pracownik, out err, 3), err);
            var zalegle = pracownik.UrlopyZalegle_Rok_ZalegleMin();
            Assert.Equal(13, zalegle[2023]);
            Assert.Equal(0, zalegle[2024]);
        }

        [Fact]
        public void Brak_towaru_o_podanym_id()
        {
            ITowarERP towar;
            string err;
            Assert.False(baza.Towary.PobierzTowar(out towar, out err, 999));
            Assert.Null(towar);
            // On failure the error names the method and the item id.
            Assert.Equal("PobierzTowar(999): dt.Rows.Count != 1", err);
        }

        [Fact]
        public void Blad_zapytania_w_bazie_bez_tabel_GT()
        {
            ITowarERP towar;
            string err;
            // master has no ERP tables: the connection succeeds but the query fails.
            Assert.False(serwer.Polacz("master").Towary.PobierzTowar(out towar, out err, 1));
            Assert.Null(towar);
            // The server rejects the query: its error names the missing table.
            Assert.StartsWith("PobierzTowar(1): ", err);
            Assert.Contains("tw__Towar", err);
        }
    }
}
