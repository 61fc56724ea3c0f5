// Norms, stocktaking and price lists behind the licence, on the Produkcja fixture's database
// (the GT seed's kit STOL-01 = 1 BLAT-01 + 4 NOGA-01 + 16 WKRET-4x30).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kierownictwo.Cenniki;
using Produkcja.SferaSubiekt;
using Xunit;

namespace Produkcja.Tests
{
    /// <summary>
    /// Each test runs against the fixture's shared database. Rows saved by one test stay for the
    /// others, such as the norm versions of goods 4 and the price list.
    /// </summary>
    public class NormyTests : IClassFixture<ProdukcjaFixture>
    {
        readonly BazaProdukcji bp;
        readonly Uzytkownik kierownik;
        public NormyTests(ProdukcjaFixture p)
        {
            // The production database object is fetched from the program through the fixture's
            // Wolaj helper, called by its getter name. The manager is then made the current user
            // in the settings handler, so code that reads the current user sees the manager.
            bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
            kierownik = p.Kierownik;
            Ustawienia.Handler.UstawUzytkownika(kierownik);
        }

        /// <summary>A new norm of the kit as F_NormaProdukcji.PopUp(0, id_tw) makes it, with the kit's components per unit.</summary>
        NormaProdukcji NowaNorma(int idTw, decimal czas)
        {
            // The child collections start as empty lists instead of null. Only the operation list
            // and the component list get entries below.
            var n = new NormaProdukcji(bp, bp.BazaMagazyn, bp.BazaKadry, null)
            {
                Id = 0, Id_Tw = idTw, Symbol = "STOL-01", Nazwa = "Stół", WariantNumer = 1, WariantNazwa = "Podstawowy", Aktywna = true,
                WagaKosztu = 100, MnoznikUslugi = 1, IloscEtykiet = 1, ParametrPomiaru = "", Zmiany = true,
                PozycjeNormy = new List<PozycjaNormy>(), PakowaniaWyrobu = new List<PakowanieWyrobu>(), SkladnikiNormy = new List<SkladnikNormy>(),
                KosztyNormy = new List<KosztNormy>(), PowiazaneKomplety = new List<PowiazanyKompletNormy>(),
            };
            // There is a single operation. Its Czas is the only value that tells the two saved
            // versions apart in the first test.
            n.PozycjeNormy.Add(new PozycjaNormy(bp, bp.BazaMagazyn, bp.BazaKadry) { Id_Tw = idTw, Numer = 1, Opis = "Montaż", Czas = czas });
            // Each tuple pairs a goods id with its quantity for one kit: 1→1, 2→4, 3→16, as in the
            // seed's kit.
            foreach (var (tw, ilosc) in new[] { (1, 1m), (2, 4m), (3, 16m) })
                n.SkladnikiNormy.Add(new SkladnikNormy(bp, bp.BazaMagazyn, bp.BazaKadry) { Towar_Id = tw, Ilosc = ilosc });
            return n;
        }

        [Fact]
        public void Nowa_norma_kompletu_zapisana_z_iloscia_na_sztuke_kolejna_wersja_zastepuje_poprzednia()
        {
            // Both saves target goods 4. The second one, with time 12, is expected to become the
            // current version while the first stays stored.
            Assert.True(bp.ZapiszNorme(NowaNorma(4, 15), kierownik));
            Assert.True(bp.ZapiszNorme(NowaNorma(4, 12), kierownik));

            // This loads every version of goods 4's norm, current or not.
            Assert.True(NormaProdukcji.Wczytaj_WgIdTw(out NormaProdukcji[] normy, bp, bp.BazaMagazyn, bp.BazaKadry, 4));
            // Single also asserts that exactly one loaded version is marked current.
            var aktualna = normy.Single(n => n.Aktualna);
            Assert.Equal(2, normy.Length);
            Assert.Equal(12, aktualna.PozycjeNormy.Single().Czas);
            // Ordering by goods id makes the comparison independent of load order. The quantities
            // stay per unit, not multiplied.
            Assert.Equal(new[] { 1m, 4m, 16m }, aktualna.SkladnikiNormy.OrderBy(s => s.Towar_Id).Select(s => s.Ilosc));
        }

        [Fact]
        public void Inwentaryzacja_towaru_nie_masowego_otwarta_raz_i_zamknieta()
        {
            // The manager is given the warehouse-keeper module before any stocktaking is started.
            Assert.True(new UzytkownikModuly(bp, bp.BazaMagazyn, bp.BazaKadry) { Id = 0, Użytkownik = kierownik, Modul = RodzajModulu.Magazynier }.Zapisz(bp, true));
            Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId = 2; // "Zakup": BLAT-01 and NOGA-01 are bulk goods

            // The last argument is the goods id. Goods 1 carries feature 2, which was just set as
            // the bulk feature, so it is refused.
            Assert.False(bp.WMSInwentaryzajca_Start(out string err, out int _, RodzajInwentaryzacji.Produktu, kierownik.Id, 0, 1));
            Assert.Equal("Dany towar nie może być towarem masowym", err);
            // Goods 4 is not bulk, so a product stocktaking starts and its id comes back. err is
            // passed as the failure message.
            Assert.True(bp.WMSInwentaryzajca_Start(out err, out int id, RodzajInwentaryzacji.Produktu, kierownik.Id, 0, 4), err);
            // A second start for the same goods is refused while the first is still open.
            Assert.False(bp.WMSInwentaryzajca_Start(out err, out int _, RodzajInwentaryzacji.Produktu, kierownik.Id, 0, 4));
            Assert.StartsWith("Aktualnie trwa inwentaryzacja tego towaru", err);

            // The stocktaking is closed with no counted positions. A null log becomes an empty
            // array so that Join still works.
            Assert.True(Sfera.WMSInwentaryzajca_Zakoncz(out string[] log, null, id, new PozycjaInwentaryzacji[0], kierownik.Id, "", false, false), string.Join("; ", log ?? new string[0]));
            Assert.True(Inwentaryzacja.Wczytaj(out Inwentaryzacja inw, bp, bp.BazaMagazyn, bp.BazaKadry, id));
            Assert.Equal(StatusInwtaryzacji.Wykonana, inw.Status);
        }

        [Fact]
        public void Lista_cennikow_laduje_sie_z_filtrem_okresu_ustawionym_bez_ponownego_ladowania()
        {
            // A price list with no positions, saved as new. It is expected to be the only row in
            // the list below.
            var c = new Cennik(bp, bp.BazaMagazyn, bp.BazaKadry)
            {
                Id = 0, Nazwa = "Hurt", DataUtworzenia = DateTime.Now, DataAktualizacji = DateTime.Now,
                Użytkownik = kierownik, Aktualizujący = kierownik, Pozycje = new List<PozycjaCennika>()
            };
            Assert.True(c.Zapisz(bp, true));
            var moduly = Uzytkownik.DostepneModulyEmpty();
            using (var z = new Z_Cenniki())
            {
                z.Cenniki_Przygotuj(Rola.Kierownik, moduly); // the date filter's event re-entered this set-up without end
                // The grid is a private field, so it is read by reflection. The data is already
                // loaded at this point, with no second load.
                var siatka = (adKontrolkiADVv2.adGridSchemeAdv)typeof(Z_Cenniki).GetField("adGridScheme1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(z);
                // Single asserts there is exactly one row, and that it is the saved list.
                Assert.Equal("Hurt", ((System.Data.DataTable)siatka.GridControl.DataSource).Rows.Cast<System.Data.DataRow>().Single()["Nazwa"]);
            }
        }
    }
}
