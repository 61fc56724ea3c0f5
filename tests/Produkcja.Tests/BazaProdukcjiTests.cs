using System;
using System.Collections.Generic;
using System.Data;
using adBaza;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using MontazystaZalneTec.Baza;
using Xunit;

namespace Produkcja.Tests
{
    /// <summary>
    /// The SQL Server stand-in with the Subiekt GT database (the ERP the migration steps read) and an empty
    /// production database made the way the installer makes it: CREATE DATABASE, then the installer's
    /// Kreacja calls in its order, then the version row 1.00.00.
    /// </summary>
    public class SerwerProdukcji : SerwerSql
    {
        public tordeTo.IBazaERP Erp;

        public SerwerProdukcji() : base("Subiekt=stubs/SqlServer/erp/SubiektGT.schema.sql,stubs/SqlServer/erp/SubiektGT.seed.sql")
        {
            Assert.True(BazaMGT.Uruchom(out BazaMGT mgt, out string err, Polaczenie("Subiekt")), err);
            Erp = mgt.BazaGT;
        }

        /// <summary>A new production database at version 1.00.00, as the installer leaves it before migrating.</summary>
        public BazaProdukcji NowaBaza(string nazwa)
        {
            Assert.True(new MSSQL(Polaczenie("master")).Transakcja(new Zapytanie("CREATE DATABASE [" + nazwa + "]"),
                IsolationLevel.ReadCommitted, "Produkcja", new Odpowiedz()));
            var baza = new MSSQL(Polaczenie(nazwa));
            Func<MSSQL, bool>[] kreacje =
            {
                adBazaProdukcja.Encje.Polaczenie.Kreacja, Numerator.Kreacja, Informacja.Kreacja, Wymówka.Kreacja, StacjaRobocza.Kreacja,
                Pracownik.Kreacja, Przerwa.Kreacja, Uzytkownik.Kreacja, Stanowisko.Kreacja, ProsbaONorme.Kreacja,
                Zlecenie.Kreacja, NormaProdukcji.Kreacja, PozycjaNormy.Kreacja, PozycjaZlecenia.Kreacja,
                adBazaProdukcja.Encje.Produkcja.Kreacja, OdrzutProdukcji.Kreacja, Przydział.Kreacja, Bloczek.Kreacja,
                Powiadomienie.Kreacja
            };
            foreach (var kreacja in kreacje)
                Assert.True(kreacja(baza), kreacja.Method.DeclaringType.Name);

            var bp = new BazaProdukcji(Guid.NewGuid().ToString(), Erp, Erp);
            Assert.True(bp.PolaczZBazaProdukcji(Polaczenie(nazwa), out string err), err);
            Assert.True(new Informacja(bp) { Id = 0, WersjaProgramu = "1.00.00" }.Zapisz(bp, true));
            return bp;
        }

        public static string Wersja(BazaProdukcji bp)
        {
            Assert.True(Informacja.Wczytaj_Wszystkie(out Informacja[] inf, bp));
            return inf[0].WersjaProgramu;
        }
    }

    public class BazaProdukcjiTests : IClassFixture<SerwerProdukcji>
    {
        // The program's version (Ustawienia) and the licence the installer hands on, which the test sets behind
        // the licence check: the migration runs only for a licence valid on the program's build date.
        const string WersjaProgramu = "1.49.04";
        readonly SerwerProdukcji serwer;
        public BazaProdukcjiTests(SerwerProdukcji serwer) { this.serwer = serwer; }

        bool Migruj(BazaProdukcji bp, DateTime waznaDo, out bool przemigrowano, out bool przeterminowana)
        {
            var licencja = new Licencja(bp) { DataWygasniecia = waznaDo };
            return bp.SprawdzCzyAktualnaWersja(out bool zero, out przeterminowana, out przemigrowano, out bool potrzebna,
                out bool jednaWersja, out string wersjaBazy, WersjaProgramu, licencja, DateTime.Today, false);
        }

        [Fact]
        public void Pusta_baza_przechodzi_wszystkie_migracje_do_wersji_programu()
        {
            var bp = serwer.NowaBaza("Produkcja");

            Assert.True(Migruj(bp, DateTime.Today.AddYears(1), out bool przemigrowano, out bool przeterminowana));
            Assert.True(przemigrowano);
            Assert.Equal("1.49.00", SerwerProdukcji.Wersja(bp));

            // The columns the steps of Migracje.BrakujaceTabele.cs add are there for the entities that read them.
            Assert.True(bp.Baza.KolumnaIstnieje(out bool jest, "_produkcjaGT_Stanowisko", "Archiwalne") && jest);
            Assert.True(bp.Baza.KolumnaIstnieje(out jest, "_produkcjaGT_Przydzial", "DataPrzydzielenia") && jest);
        }

        [Fact]
        public void Licencja_wygasla_przed_data_programu_nie_migruje()
        {
            var bp = serwer.NowaBaza("ProdukcjaBezLicencji");

            Assert.False(Migruj(bp, DateTime.Today.AddDays(-1), out bool przemigrowano, out bool przeterminowana));
            Assert.True(przeterminowana);
            Assert.Equal("1.00.00", SerwerProdukcji.Wersja(bp));
        }

        [Fact]
        public void Automatyczne_przydzielanie_bez_zapisanego_przydzialu_zwraca_false()
        {
            var bp = serwer.NowaBaza("ProdukcjaPrzydzielanie");
            Assert.True(Migruj(bp, DateTime.Today.AddYears(1), out bool przemigrowano, out bool przeterminowana));
            var m = bp.BazaMagazyn;
            var kier = new Uzytkownik(bp, m, m) { IdSub = 1, Rola = Rola.Kierownik, Aktywny = true, RFID = "", Pin = "", NazwaSkrocona = "KR", Moduly = new List<UzytkownikModuly>() };
            Assert.True(kier.Zapisz(bp, true));
            var brygady = new Stanowisko(bp, m, m) { Rola = Rola.Brygadzista, Nazwa = "Stolarnia", Aktywne = true, Koszykowa = true, Uwaga = "", Użytkownik = kier };
            Assert.True(brygady.Zapisz(bp, true));
            var d = DateTime.Today;
            var zl = new Zlecenie(bp, m, m) { Nazwa = "ZP 1/2026", Info = "", Termin = d.AddDays(7), StatusZlecenia = StatusZlecenia.Aktywne, Tryb = TrybZlecenia.Prosty, Użytkownik = kier, Stanowisko = brygady,
                DataUtworzenia = d, DataAktualizacji = d, DataAkceptacji = d, DataAnulowania = d, MagazynyKreatora = new[] { new[] { 1 }, new[] { 1 }, new int[0] },
                Pozycje = new List<PozycjaZlecenia> { new PozycjaZlecenia(bp, m, m) { IdTw_Sub = 4, Symbol = "STOL-01", Nazwa = "Stół", Info = "", Ilosc_Zlecenia = 10, Czas_z_reki = 60, Stanowisko = brygady } } };
            Assert.True(zl.Zapisz(bp, true));
            // The assignments table lacks a column that the insert writes, so storing the crew's assignment fails.
            Assert.True(bp.Baza.Transakcja(new Zapytanie("ALTER TABLE _produkcjaGT_Przydzial DROP COLUMN DataPrzydzielenia"), IsolationLevel.ReadCommitted, "Produkcja", new Odpowiedz()));

            Assert.False(bp.AutomatyczniePrzydziel(out Stanowisko[] stanowiska, zl.Pozycje.ToArray(), kier, RodzajAutoPrzydzielania.NaBrygade, false, false, false, false, false, false, false));
            Assert.Null(stanowiska);
        }
    }
}
