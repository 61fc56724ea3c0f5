// Test fixture: Produkcja as its installer leaves it, behind the licence check. The SQL Server
// stand-in with the GT database; the production database made by the installer's own page
// (Z_Instalator_06InstalacjaBazy: CREATE DATABASE, the Kreacja calls, migration, connections, start-up data);
// a manager picked on the installer's users page; the licence state set by the test's own call; the program
// connected with Program.UstawBazy. Powitalny opens F_Powitalny2 as Program.Main does.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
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
    public class ProdukcjaFixture : SerwerSql, IDisposable
    {
        /// <summary>The GT operator's password (host data, set by the fixture in the GT database).</summary>
        public const string Haslo = "tajne";
        /// <summary>Program (internal static class) of Produkcja.exe.</summary>
        public static readonly Type Program = typeof(Ustawienia).Assembly.GetType("Produkcja.Program");
        public readonly string PlikUstawien = Path.Combine(Path.GetTempPath(), "produkcja-" + Guid.NewGuid().ToString("N") + ".xml");
        public Uzytkownik Kierownik;
        /// <summary>Captions of the message boxes that Komunikaty closed.</summary>
        public static readonly List<string> Zamkniete = new List<string>();

        public ProdukcjaFixture() : base("Subiekt=stubs/SqlServer/erp/SubiektGT.schema.sql,stubs/SqlServer/erp/SubiektGT.seed.sql")
        {
            Ustawienia.Handler.UstawPlikKonfiguracji(PlikUstawien);
            // A new process starts with the ERP kind unread, no ERP objects and no settings read in the last minute;
            // here they outlive earlier fixtures.
            Ustawienia.Handler.RodzajERP = RodzajERP.NONE;
            Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Clear();
            foreach (var pole in new[] { "bazaMagazyn", "bazaKadry" }) Program.GetField(pole, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            new adBaza.MSSQL(Polaczenie("Subiekt")).Zapytanie("UPDATE pd_Uzytkownik SET uz_Haslo = @h WHERE uz_Id = 1", new[] { new SqlParameter("@h", Haslo) });

            // Installer page 1: the ERP databases.
            Assert.True(Wolaj<BazaProdukcji>("get_BazaProdukcji") != null);
            Assert.True(Wolaj<tordeTo.IBazaERP>("get_BazaMagazyn").PolaczZBazaSubiekta(Polaczenie("Subiekt"), out string err, true), err);
            Assert.True(Wolaj<tordeTo.IBazaERP>("get_BazaKadry").PolaczZBazaSubiekta(Polaczenie("Subiekt"), out err, true), err);

            // Installer page 6 with the licence the licence page would hand on: set here, behind the key check.
            var bp = Wolaj<BazaProdukcji>("get_BazaProdukcji");
            var strona = new Z_Instalator_06InstalacjaBazy
            {
                ConnectionStringMaster = new SqlConnectionStringBuilder(Polaczenie("master")),
                ConnectionStringProdukcja = new SqlConnectionStringBuilder(Polaczenie("Produkcja")),
                ConnectionStringMgazyn = new SqlConnectionStringBuilder(Polaczenie("Subiekt")),
                WybranaLicencja = new Licencja(bp) { Klucz = "", Rodzaj = RodzajPosiadanejLicencji.Premium, DataWygasniecia = DateTime.Today.AddYears(1) },
                DaneOpiekuna = new Opiekun(bp) { Nazwa = "Opiekun" },
                RodzajBazy = RodzajBazy.Nowa,
            };
            strona.Reset();
            Komunikaty(() => strona.GetType().GetMethod("ZalozBazeProdukcji", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(strona, null));
            Assert.Equal("Zakończono", Zamkniete.Last());
            Assert.True(PoleUstawienia.WczytajWgNazwa(out PoleUstawienia rodzajERP, bp, "ParOgolne_RodzajERP"));
            Assert.Equal(((int)RodzajERP.SubiektGT).ToString(), rodzajERP.Wartosc);

            // Installer page 8: the GT operator becomes a manager.
            var uzytkownicy = new Z_Instalator_08Uzytkownicy();
            uzytkownicy.Reset();
            var lista = (DataGridView)typeof(Z_Instalator_08Uzytkownicy).GetField("f_lista", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(uzytkownicy);
            // The operator's row is not the service account page 6 made for him; no role offered is Serwisant.
            Assert.Equal(Rola.Kierownik, lista.Rows[0].Cells[2].Value);
            Assert.DoesNotContain(Rola.Serwisant, ((DataGridViewComboBoxColumn)lista.Columns[2]).Items.Cast<Rola>());
            lista.Rows[0].Cells[0].Value = true;
            lista.Rows[0].Cells[2].Value = Rola.Kierownik;
            Assert.True((bool)typeof(Z_Instalator_08Uzytkownicy).GetMethod("Sprawdz", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(uzytkownicy, null));
            Assert.True(Uzytkownik.Wczytaj_Wszystkich(out Uzytkownik[] u, bp, bp.BazaMagazyn, bp.BazaKadry));
            Kierownik = u.Single(x => x.Rola == Rola.Kierownik);

            // Program.Main reads the licence (the company from the ERP, then the keys, which the check refuses);
            // behind it, the state the licence check would set, by the test's own call.
            Ustawienia.Handler.WczytajLicencje(out err);
            Ustawienia.Handler.UstawLicencje(RodzajPosiadanejLicencji.Premium, true);
            typeof(Ustawienia).GetProperty("LicencjaProgramu").SetValue(Ustawienia.Handler, strona.WybranaLicencja);
            Wolaj<object>("UstawBazy", bp, bp.BazaMagazyn, bp.BazaKadry);
        }

        public static T Wolaj<T>(string metoda, params object[] args) =>
            (T)Program.GetMethod(metoda, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, args);

        /// <summary>Runs the action with a timer that closes each message box it opens, noting its caption.</summary>
        public static void Komunikaty(Action akcja)
        {
            using (var t = new Timer { Interval = 200 })
            {
                t.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    { Zamkniete.Add(f.Text); f.Close(); }
                };
                t.Start();
                akcja();
            }
        }

        /// <summary>The welcome window as Program.Main opens it for the management (-kr user, -ha encoded password).</summary>
        public F_Powitalny2 Powitalny(int uzytkownik = 0, string haslo = " ")
        {
            var f = new F_Powitalny2(RodzajOknaPowitalnego.Kierownictwo, uzytkownik, haslo);
            f.Show();
            Application.DoEvents();
            return f;
        }

        public new void Dispose()
        {
            base.Dispose();
            File.Delete(PlikUstawien);
        }
    }
}
