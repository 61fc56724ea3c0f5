/*
 * Saves production entities into a freshly migrated database and reads them back through a new
 * _Buffor. The checks are that linked records resolve to shared instances, the worker's password
 * is stored encoded, and norm timing follows its setup, work and cleanup times. It also checks
 * that the storekeeper's urgent list shows only hall-warehouse shortages, in preparation order.
 * Each test gets its own database from the SerwerProdukcji fixture through BazaWWersjiProgramu,
 * while the ERP side, serwer.Erp, is shared.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using Xunit;

namespace Produkcja.Tests
{
    /// <summary>
    /// The production entities on a database the installer's path made and the migrations brought to the
    /// program's version (SerwerProdukcji, BazaProdukcjiTests.cs).
    /// </summary>
    public class EncjeProdukcjiTests : IClassFixture<SerwerProdukcji>
    {
        readonly SerwerProdukcji serwer;
        public EncjeProdukcjiTests(SerwerProdukcji serwer) { this.serwer = serwer; }

        /// <summary>
        /// Creates a named database and brings it to version 1.49.04 under a licence that expires
        /// in a year. The out flags are discarded and only the overall result is asserted.
        /// </summary>
        BazaProdukcji BazaWWersjiProgramu(string nazwa)
        {
            var bp = serwer.NowaBaza(nazwa);
            var licencja = new Licencja(bp) { DataWygasniecia = DateTime.Today.AddYears(1) };
            Assert.True(bp.SprawdzCzyAktualnaWersja(out bool zero, out bool przeterminowana, out bool przemigrowano, out bool potrzebna,
                out bool jednaWersja, out string wersjaBazy, "1.49.04", licencja, DateTime.Today, false));
            return bp;
        }

        [Fact]
        public void Zlecenie_z_pozycjami_norma_uzytkownik_i_pracownik_wracaja_z_bazy_przez_bufor()
        {
            var bp = BazaWWersjiProgramu("ProdukcjaEncje");
            var erp = serwer.Erp;

            // Id = 0 marks a new record. Zapisz assigns the database id that the lookups below
            // use.
            var uzytkownik = new Uzytkownik(bp, erp, erp)
            {
                Id = 0, IdSub = 1, Rola = Rola.Kierownik, Aktywny = true, RFID = "", Pin = "1234", NazwaSkrocona = "AN",
                Moduly = new List<UzytkownikModuly> { new UzytkownikModuly(bp, erp, erp) { Id = 0, Modul = RodzajModulu.Technolog } }
            };
            Assert.True(uzytkownik.Zapisz(bp, true));

            var pracownik = new Pracownik(bp, erp, erp)
            {
                Id = 0, Imie = "Piotr", Nazwisko = "Wiśniewski", Identyfikator = "P01", PIN = "11", PESEL = "", Aktywny = true,
                Id_Sub = 2, Haslo_Sub = "tajne", RFID = "", Uwaga = ""
            };
            Assert.True(pracownik.Zapisz(bp, true));

            // Setup 10, cleanup 5 and machine state Frez-A feed the timing checks at the end of
            // the test.
            var norma = new NormaProdukcji(bp, erp, erp)
            {
                Id = 0, Id_Tw = 4, Symbol = "STOL-01", Nazwa = "Stół dębowy", DataUtworzenia = DateTime.Today,
                DataDeaktywacji = DateTime.Today, Aktualna = true, Aktywna = true, WariantNumer = 1, WariantNazwa = "Podstawowy",
                Użytkownik = uzytkownik, CzasSzykowania = 10, CzasSprzatania = 5, StanMaszyny = "Frez-A",
                PozycjeNormy = new List<PozycjaNormy>
                {
                    new PozycjaNormy(bp, erp, erp) { Id = 0, Id_Tw = 4, Numer = 1, Opis = "Cięcie", Czas = 2, Symbol = "STOL-01" },
                    new PozycjaNormy(bp, erp, erp) { Id = 0, Id_Tw = 4, Numer = 2, Opis = "Montaż", Czas = 3, Symbol = "STOL-01" }
                }
            };
            Assert.True(norma.Zapisz(bp, true));

            // The second warehouse list holds two ids, so the check below shows that a multi-value
            // list survives the round trip.
            var zlecenie = new Zlecenie(bp, erp, erp)
            {
                Id = 0, Nazwa = "ZP 1/2026", Termin = DateTime.Today.AddDays(7), Info = "", StatusZlecenia = StatusZlecenia.Aktywne,
                Tryb = TrybZlecenia.Prosty, Użytkownik = uzytkownik, DataUtworzenia = DateTime.Today, DataAktualizacji = DateTime.Today,
                DataAkceptacji = DateTime.Today, DataAnulowania = DateTime.Today,
                MagazynyKreatora = new[] { new[] { 1 }, new[] { 1, 2 }, new int[0] },
                Pozycje = new List<PozycjaZlecenia>
                {
                    new PozycjaZlecenia(bp, erp, erp) { Id = 0, IdTw_Sub = 4, Symbol = "STOL-01", Nazwa = "Stół dębowy", Ilosc_Zlecenia = 5, NormaProdukcji = norma },
                    new PozycjaZlecenia(bp, erp, erp) { Id = 0, IdTw_Sub = 1, Symbol = "BLAT-01", Nazwa = "Blat dębowy", Ilosc_Zlecenia = 2, Czas_z_reki = 7 }
                }
            };
            Assert.True(zlecenie.Zapisz(bp, true));

            // A fresh buffer means everything below is read from the database, not from the
            // objects just saved.
            var bufor = new _Buffor(bp, erp, erp);
            var z = bufor.GetZlecenie(zlecenie.Id);
            Assert.Equal("ZP 1/2026", z.Nazwa);
            Assert.Equal(new[] { 1, 2 }, z.MagazynyKreatora[1]);
            Assert.Equal(2, z.Pozycje.Count);

            // The links resolve through the buffer: each record is read once and shared.
            var pozycja = z.Pozycje.Single(p => p.IdTw_Sub == 4);
            // Assert.Same requires the very instance the buffer already holds: the line's norm and
            // the order's user are not read a second time.
            Assert.Same(bufor.GetNormaProdukcji(norma.Id), pozycja.NormaProdukcji);
            Assert.Same(bufor.GetUzytkownik(uzytkownik.Id), z.Użytkownik);
            Assert.Equal(new[] { "Cięcie", "Montaż" }, pozycja.NormaProdukcji.PozycjeNormy.OrderBy(p => p.Numer).Select(p => p.Opis));
            // TowarGT is resolved from ERP product 4 by the line's IdTw_Sub.
            Assert.Equal("STOL-01", pozycja.TowarGT.Symbol);
            // The line points back to the same order instance it was loaded under.
            Assert.Same(z, pozycja.Zlecenie);
            Assert.True(z.Użytkownik.MaModul(RodzajModulu.Technolog));
            Assert.Equal("Anna", z.Użytkownik.Imie);

            // The worker's password is stored encoded and read back as typed.
            var pr = bufor.GetPracownik(pracownik.Id);
            Assert.Equal("tajne", pr.Haslo_Sub);
            var zapisane = bp.Baza.Zapytanie("SELECT Haslo_Sub FROM _produkcjaGT_Pracownik WHERE Id = @Id", new SqlParameter("@Id", pracownik.Id));
            // The stored column differs from the typed password, while the entity above returns it
            // as typed.
            Assert.NotEqual("tajne", zapisane.Rows[0][0]);

            // An assignment's time by the norm: 5 pieces of 2 + 3 minutes, 5 minutes of cleanup, and 10 minutes of
            // setup unless the machine is already set for the norm.
            var przydzial = new Przydział(bp, erp, erp) { Ilosc = 5, NormaProdukcji = pozycja.NormaProdukcji };
            // 5 pieces × (2 + 3) minutes = 25 minutes of work, plus 5 of cleanup and 10 of setup,
            // makes 40 minutes = 2400 s when no machine state is given.
            Assert.Equal((25 + 5 + 10) * 60, przydzial.CzasSekundyWgNormy(1m, ""));
            // A state that includes the norm's Frez-A counts as already set up, so setup is
            // dropped: 30 minutes = 1800 s.
            Assert.Equal((25 + 5) * 60, przydzial.CzasSekundyWgNormy(1m, "Frez-A - zmiana 2"));
        }

        [Fact]
        public void Lista_pilnych_zadan_magazyniera_to_braki_w_magazynie_hali_przygotowywane_najpierw()
        {
            // This test has its own database, so the migration's hall 1 and its stock are
            // untouched by the first test.
            var bp = BazaWWersjiProgramu("ProdukcjaPilne");
            var erp = serwer.Erp;
            // The migration's hall takes from MAG (stock: 40 tops, 150 legs, 3000 screws); a table needs 1, 4 and 16.
            Assert.True(Hala.Wczytaj(out Hala hala, bp, erp, erp, 1, false));
            var brygada = new Stanowisko(bp, erp, erp) { Id = 0, Rola = Rola.Brygadzista, Nazwa = "Brygada", Aktywne = true, Uwaga = "", Hala = hala };
            Assert.True(brygada.Zapisz(bp));
            // Each call makes its own worker post under the brigade, its own norm with the given
            // preparation kind and its own order of il tables. It then saves an assignment in the
            // hall with the given status and a deadline dni days ahead.
            Przydział Przydzial(int il, RodzajPrzygotowania rp, StatusPrzydzialu status, int dni)
            {
                var st = new Stanowisko(bp, erp, erp) { Id = 0, Rola = Rola.Pracownik, Nazwa = "S" + il, Aktywne = true, Uwaga = "", Ojciec = brygada };
                var norma = new NormaProdukcji(bp, erp, erp) { Id = 0, Id_Tw = 4, Symbol = "STOL-01", Nazwa = "Stół", DataUtworzenia = DateTime.Today, DataDeaktywacji = DateTime.Today,
                    Aktywna = true, WariantNazwa = "", StanMaszyny = "", RodzajPrzygotowania = rp, PozycjeNormy = new List<PozycjaNormy>() };
                var zl = new Zlecenie(bp, erp, erp) { Id = 0, Nazwa = "ZP", Info = "", Termin = DateTime.Today, DataUtworzenia = DateTime.Today, DataAktualizacji = DateTime.Today,
                    DataAkceptacji = DateTime.Today, DataAnulowania = DateTime.Today, Pozycje = new List<PozycjaZlecenia> {
                        new PozycjaZlecenia(bp, erp, erp) { Id = 0, IdTw_Sub = 4, Symbol = "STOL-01", Nazwa = "Stół", Ilosc_Zlecenia = il, NormaProdukcji = norma } } };
                Assert.True(st.Zapisz(bp) && norma.Zapisz(bp, true) && zl.Zapisz(bp, true));
                var p = new Przydział(bp, erp, erp) { Id = 0, StanowiskoPracownika = st, PozycjaZlecenia = zl.Pozycje[0], NormaProdukcji = norma, Ilosc = il, StatusPrzydzialu = status,
                    RodzajPrzygotowania_z_reki = rp, TerminZP = DateTime.Today.AddDays(dni), DataStartu = DateTime.Now, DataPrzydzielenia = DateTime.Now, Hala = hala,
                    DodatkoweInfo = "", StanMaszynyPrzyStarcie = "", FlagaWlasnaUwaga = "", ModyfikatorSkladnikowPrzydzialu = "" };
                Assert.True(p.Zapisz(bp));
                return p;
            }
            // Marker 1 in the rows below: 50 tables, needs preparation, deadline in 3 days.
            var wymaga = Przydzial(50, RodzajPrzygotowania.Wymaga, StatusPrzydzialu.DoPrzygotowania, 3);
            // Marker 2 in the rows below: 60 tables, no preparation, deadline tomorrow.
            var bez = Przydzial(60, RodzajPrzygotowania.NieWymaga, StatusPrzydzialu.W_kolejce, 1);
            // A finished assignment, which must not appear in the list at all.
            Przydzial(70, RodzajPrzygotowania.Wymaga, StatusPrzydzialu.Zakończone, 0);

            Assert.True(Przydział.ListaPilnychZadanMagazyniera(out PilneZadanie[] zadania, hala.Id, bp, erp, erp, 0, false, "", true, 0, ""));
            // Only what the hall's warehouse lacks (no screws), the finished assignment not at all; the assignment to
            // prepare is sorted first, though the other one's group (nearer deadline) is listed first.
            Assert.Equal(new[] { "2 BLAT-01 20 2", "2 NOGA-01 90 2", "1 BLAT-01 10 1", "1 NOGA-01 50 1" },
                zadania.Select(z => (z.Przydzial.Id == wymaga.Id ? 1 : z.Przydzial.Id == bez.Id ? 2 : 0) + " " + z.Towar.Symbol + " " + z.Potrzeba.ToString("0") + " " + z.NrSortowania));
        }
    }
}
