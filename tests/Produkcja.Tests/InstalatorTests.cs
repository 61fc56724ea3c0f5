// The installer's later pages and the migrator's page, on the fixture's database; the migration of a GT
// database that never had the old assembler's tables.
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using adBaza;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Instalator;
using Xunit;

namespace Produkcja.Tests
{
    public class InstalatorTests : IClassFixture<ProdukcjaFixture>
    {
        readonly BazaProdukcji bp;
        /// <summary>
        /// The fixture argument is not kept; it only makes xUnit build the class fixture first. The
        /// database object comes from ProdukcjaFixture.Wolaj by the name of its getter.
        /// </summary>
        public InstalatorTests(ProdukcjaFixture p) { bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji"); }

        /// <summary>
        /// Reads an instance field by name, public or not. An unknown name makes GetField return
        /// null, and GetValue then throws and fails the test.
        /// </summary>
        static object Pole(object o, string n) => o.GetType().GetField(n, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        /// <summary>
        /// Follows the page's adGridScheme1 field to its GridControl and returns the DataTable
        /// bound as DataSource; the cast throws if anything else is bound.
        /// </summary>
        static DataTable Lista(object zakladka)
        {
            var grid = Pole(zakladka, "adGridScheme1");
            var kontrolka = grid.GetType().GetProperty("GridControl").GetValue(grid);
            return (DataTable)kontrolka.GetType().GetProperty("DataSource").GetValue(kontrolka);
        }

        [Fact]
        public void Strony_kalendarza_stacji_i_pracownikow_sa_gotowe_po_wejsciu()
        {
            // An install resumed at the calendar page: no user is chosen yet.
            Ustawienia.Handler.UstawUzytkownika(null);
            var kalendarz = new Z_Instalator_07Harmonogram();
            // With no user chosen, Reset must choose one itself; the assertion expects the user
            // with Id 1.
            kalendarz.Reset();
            Assert.Equal(1, Ustawienia.Handler.WybranyUżytkownik.Id);
            Assert.True(kalendarz.f_harmonogram.Controls.Find("f_edytuj", true).Single().Enabled);
            // Adding a calendar keeps the planner licence's gate: the state the licence check would set, by the test's own call.
            Assert.False(kalendarz.f_harmonogram.Controls.Find("f_dodaj", true).Single().Enabled);
            // The licence is on only for the second Reset and is turned off in finally, so a
            // failing Reset cannot leave it on for later tests.
            Ustawienia.Handler.UstawLicencje(adLicencja.RodzajPosiadanejLicencji.Planista, true);
            try { kalendarz.Reset(); } finally { Ustawienia.Handler.UstawLicencje(adLicencja.RodzajPosiadanejLicencji.Planista, false); }
            // The licence is already off here, so the enabled button shows the state Reset set
            // while it was on, not a live check.
            Assert.True(kalendarz.f_harmonogram.Controls.Find("f_dodaj", true).Single().Enabled);

            Assert.True(new StacjaRobocza(bp, bp.BazaMagazyn, bp.BazaKadry) { Id = 0, Nazwa = "Hala A", Opis = "", Hostname = "stacja-a" }.Zapisz(bp));
            var stacje = new Z_Instalator_10StacjeRobocze();
            stacje.Reset();
            Assert.Contains(Lista(Pole(stacje, "f_zakladka")).Rows.Cast<DataRow>(), r => (string)r["Nazwa"] == "Hala A");

            var pracownicy = new Z_Instalator_11Pracownicy();
            pracownicy.Reset();
            Assert.NotNull(Lista(Pole(pracownicy, "f_zakladka")));
        }

        [Fact]
        public void Strona_migratora_migruje_baze_z_poprzedniej_wersji()
        {
            // The database as the step to 1.49 found it: without what that step adds.
            var baza = bp.Baza;
            // Each statement runs in its own serializable transaction, and its SQL text is the
            // assertion message, so a failure names the statement.
            foreach (var sql in new[] { "DROP TABLE _produkcjaGT_PozycjaInwentaryzacji", "ALTER TABLE _produkcjaGT_Inwentaryzacja DROP COLUMN Hala_Id",
                "ALTER TABLE _produkcjaGT_StacjaRobocza DROP COLUMN Archiwalna", "ALTER TABLE _produkcjaGT_Stanowisko DROP COLUMN Archiwalne" })
                Assert.True(baza.Transakcja(new Zapytanie(sql), IsolationLevel.Serializable, "Produkcja", new Odpowiedz()), sql);
            // Record 1 of Informacja holds the stored program version; writing 1.48.00 puts the
            // database one step behind.
            Assert.True(Informacja.Wczytaj(out Informacja inf, bp, 1));
            inf.WersjaProgramu = "1.48.00";
            Assert.True(inf.Zapisz(bp));

            var strona = new Z_Migrator_06Migracja();
            strona.Reset();
            // The migrate button's private click handler is called by reflection with a null
            // sender, so the migration runs without showing the page.
            strona.GetType().GetMethod("f_migruj_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(strona, new object[] { null, EventArgs.Empty });

            Assert.Equal("1.49.00", SerwerProdukcji.Wersja(bp));
            Assert.Equal("Baza danych jest w wersji 1.49.00.", ((Label)Pole(strona, "f_wynik")).Text);
            // The return value only says the check ran, while jest says whether the column exists,
            // so both must be true.
            Assert.True(baza.KolumnaIstnieje(out bool jest, "_produkcjaGT_Stanowisko", "Archiwalne") && jest);
        }

        [Fact]
        public void Baza_GT_bez_tabel_starego_montazysty_przechodzi_migracje()
        {
            using (var serwer = new SerwerProdukcji())
            {
                var gt = new MSSQL(serwer.Polaczenie("Subiekt"));
                // The tables are dropped before NowaBaza, so the production database is created
                // and migrated beside a GT database without them.
                foreach (var tabela in new[] { "_Syvazo_Monter_Demontaze", "_Syvazo_Monter_Montaze" })
                    Assert.True(gt.Transakcja(new Zapytanie("DROP TABLE " + tabela), IsolationLevel.Serializable, "Produkcja", new Odpowiedz()));
                var nowa = serwer.NowaBaza("Produkcja");

                // The check gets 1.49.04 as the program's version and a licence valid for a year
                // from today. The test requires only that it succeeds, not any of the out flags.
                Assert.True(nowa.SprawdzCzyAktualnaWersja(out bool zero, out bool przeterminowana, out bool przemigrowano, out bool potrzebna,
                    out bool jednaWersja, out string wersjaBazy, "1.49.04", new Licencja(nowa) { DataWygasniecia = DateTime.Today.AddYears(1) }, DateTime.Today, false));
                // The stored version must be 1.49.00, not the 1.49.04 passed in above.
                Assert.Equal("1.49.00", SerwerProdukcji.Wersja(nowa));
            }
        }
    }
}
