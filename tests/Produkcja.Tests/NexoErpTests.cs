// Test fixture and tests: Produkcja installed on the nexo database of the SQL Server stand-in. The installer's
// own pages connect the ERP (page 1 inside the wizard), make the production database (page 6) and take an
// operator of nexo as a manager (page 8); the licence state is set by the test's own call, as in ProdukcjaFixture.
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adLicencja;
using Licencja = adBazaProdukcja.Encje.Licencja;
using Produkcja.Interfejs.Instalator;
using Produkcja.Interfejs.Powitalny;
using Xunit;

namespace Produkcja.Tests
{
    public class InstalacjaNexo : SerwerSql, IDisposable
    {
        /// <summary>The operator the test adds to nexo (host data): a person with an account and a password.</summary>
        public static readonly Guid Operator = new Guid("5D2B7C11-9E4A-4C3F-8B61-0A7E9D3C2F48");
        public const string Haslo = "Stolarz#1";
        public readonly string PlikUstawien = Path.Combine(Path.GetTempPath(), "produkcja-nexo-" + Guid.NewGuid().ToString("N") + ".xml");
        /// <summary>The names on the installer's users page.</summary>
        public readonly string[] UzytkownicyNaLiscie;
        public Uzytkownik Kierownik;

        public InstalacjaNexo() : base(SerwerNexo.Baza + "=stubs/SqlServer/erp/Nexo.schema.sql,stubs/SqlServer/erp/Nexo.seed.sql")
        {
            Ustawienia.Handler.UstawPlikKonfiguracji(PlikUstawien);
            // A new process starts with the ERP kind unread and no databases; here they outlive earlier fixtures.
            Ustawienia.Handler.RodzajERP = RodzajERP.NONE;
            foreach (var pole in new[] { "bazaProdukcji", "bazaMagazyn", "bazaKadry" })
                ProdukcjaFixture.Program.GetField(pole, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            var nexo = new adBaza.MSSQL(Polaczenie(SerwerNexo.Baza));
            byte[] skrot;
            using (var sha = SHA256.Create()) skrot = sha.ComputeHash(Encoding.UTF8.GetBytes(Operator.ToString("D").ToLowerInvariant() + Haslo));
            nexo.Zapytanie("INSERT INTO Osoby (Id, Imie, Nazwisko) VALUES (2, @i, @n)", new[] { new SqlParameter("@i", "Jan"), new SqlParameter("@n", "Stolarski") });
            nexo.Zapytanie("INSERT INTO Uzytkownicy (Id, Login, Haslo, Osoba_Id, Ukryty) VALUES (@id, @l, @h, 2, 0)",
                new[] { new SqlParameter("@id", Operator), new SqlParameter("@l", "Jan"), new SqlParameter("@h", skrot) });

            // Installer page 1 in the wizard: the nexo database, then Dalej.
            var instalator = new Z_Instalator();
            new Form { Controls = { instalator } }.Show();
            instalator.Reset();
            Dalej(Pole<Z_StronaKreatora>(instalator, "z_Instalator_00Powitalny"));
            var strona1 = Pole<Z_instalator_01BazyGT>(instalator, "z_instalator_01BazyGT1");
            Pole<TextBox>(strona1, "f_magazyn").Text = Polaczenie(SerwerNexo.Baza);
            Dalej(strona1);
            Assert.Equal(new SqlConnectionStringBuilder(Polaczenie(SerwerNexo.Baza)).ConnectionString, Pole<Z_Instalator_02Licencja>(instalator, "z_Instalator_02Licencja1").ConnectionStringSubiekt.ConnectionString);

            // Installer page 6 with the licence the licence page would hand on: set here, behind the key check.
            var bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
            var strona6 = new Z_Instalator_06InstalacjaBazy
            {
                ConnectionStringMaster = new SqlConnectionStringBuilder(Polaczenie("master")),
                ConnectionStringProdukcja = new SqlConnectionStringBuilder(Polaczenie("Produkcja")),
                ConnectionStringMgazyn = new SqlConnectionStringBuilder(Polaczenie(SerwerNexo.Baza)),
                WybranaLicencja = new Licencja(bp) { Klucz = "", Rodzaj = RodzajPosiadanejLicencji.Premium, DataWygasniecia = DateTime.Today.AddYears(1) },
                DaneOpiekuna = new Opiekun(bp) { Nazwa = "Opiekun" },
                RodzajBazy = RodzajBazy.Nowa,
            };
            strona6.Reset();
            ProdukcjaFixture.Komunikaty(() => strona6.GetType().GetMethod("ZalozBazeProdukcji", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(strona6, null));
            Assert.Equal("Zakończono", ProdukcjaFixture.Zamkniete.Last());

            // Installer page 8: the added operator becomes a manager.
            var uzytkownicy = new Z_Instalator_08Uzytkownicy();
            uzytkownicy.Reset();
            var lista = Pole<DataGridView>(uzytkownicy, "f_lista");
            UzytkownicyNaLiscie = lista.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
            var wiersz = lista.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "Jan Stolarski");
            wiersz.Cells[0].Value = true;
            wiersz.Cells[2].Value = Rola.Kierownik;
            Assert.True((bool)typeof(Z_Instalator_08Uzytkownicy).GetMethod("Sprawdz", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(uzytkownicy, null));
            Assert.True(Uzytkownik.Wczytaj_Wszystkich(out Uzytkownik[] u, bp, bp.BazaMagazyn, bp.BazaKadry));
            Kierownik = u.Single(x => x.Rola == Rola.Kierownik);

            // Program.Main reads the licence (the company from the ERP, then the keys, which the check refuses);
            // behind it, the state the licence check would set, by the test's own call.
            Ustawienia.Handler.WczytajLicencje(out string err);
            Assert.Equal("5213000009", Ustawienia.Handler.Licencja_Firma.NIP);
            Ustawienia.Handler.UstawLicencje(RodzajPosiadanejLicencji.Premium, true);
            typeof(Ustawienia).GetProperty("LicencjaProgramu").SetValue(Ustawienia.Handler, strona6.WybranaLicencja);
        }

        static void Dalej(Z_StronaKreatora strona)
        {
            Application.DoEvents();
            Pole<Button>(strona, "f_dalej", typeof(Z_StronaKreatora)).PerformClick();
        }

        public static T Pole<T>(object o, string nazwa, Type typ = null) =>
            (T)(typ ?? o.GetType()).GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        public new void Dispose()
        {
            // Later fixtures start with the ERP kind unread and no databases, as a new process does.
            Ustawienia.Handler.RodzajERP = RodzajERP.NONE;
            foreach (var pole in new[] { "bazaProdukcji", "bazaMagazyn", "bazaKadry" })
                ProdukcjaFixture.Program.GetField(pole, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            base.Dispose();
            File.Delete(PlikUstawien);
        }
    }

    public class NexoErpTests : IClassFixture<InstalacjaNexo>
    {
        readonly InstalacjaNexo p;
        public NexoErpTests(InstalacjaNexo p) { this.p = p; }

        [Fact]
        public void Instalator_rozpoznaje_nexo_zapisuje_je_i_program_laczy_je_przez_BazaSubiektaNX()
        {
            var bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
            Assert.IsType<dordaVio.BazaSubiektaNX>(bp.BazaMagazyn);
            Assert.True(PoleUstawienia.WczytajWgNazwa(out PoleUstawienia rodzaj, bp, "ParOgolne_RodzajERP"));
            Assert.Equal(((int)RodzajERP.Nexo).ToString(), rodzaj.Wartosc);
            Assert.Contains("Jan Stolarski", p.UzytkownicyNaLiscie);
            Assert.Contains("Anna Nowak", p.UzytkownicyNaLiscie);

            // The next start reads the stored kind and builds nexo's ERP objects.
            var magazyn = bp.BazaMagazyn;
            Ustawienia.Handler.RodzajERP = RodzajERP.NONE;
            ProdukcjaFixture.Program.GetField("bazaMagazyn", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            Assert.IsType<dordaVio.BazaSubiektaNX>(ProdukcjaFixture.Wolaj<tordeTo.IBazaERP>("get_BazaMagazyn"));
            Assert.Equal(RodzajERP.Nexo, Ustawienia.Handler.RodzajERP);
            ProdukcjaFixture.Wolaj<object>("UstawBazy", bp, magazyn, bp.BazaKadry);
        }

        [Fact]
        public void Operator_nexo_z_haslem_po_zalogowaniu_otwiera_informator_towaru_przez_NexoShow()
        {
            var powitalny = new F_Powitalny2(RodzajOknaPowitalnego.Kierownictwo, 0, " ");
            powitalny.Show();
            Assert.False(powitalny.Zaloguj(p.Kierownik, "zle"));
            Assert.True(powitalny.Zaloguj(p.Kierownik, InstalacjaNexo.Haslo));
            Assert.Equal(InstalacjaNexo.Haslo, Ustawienia.Handler.WybranyUżytkownik.HasloJawne);

            // The informer runs NexoShow, which logs the operator in with that password.
            Assert.True(SferaSubiekt.Sfera.InformatorNaTowarze(out string err, 1, null), err);
            ((Form)ProdukcjaFixture.Program.GetField("Kierownictwo_Glowne").GetValue(null)).Dispose();
            powitalny.Dispose();
        }
    }
}
