/*
 * Tests of the program's start-up and login. The Main helper runs the program's entry point by
 * reflection and uses a UI timer to end the message loop once the welcome window is visible. It
 * then reads the static fields that hold the parsed switches and puts the shared settings back on
 * the fixture's file. The other tests check that the fixture's settings file reads back, how XML
 * becomes a dynamic object, and the manager's login from the welcome window.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using adWspolne;
using Produkcja.Interfejs.Kontrolki;
using Xunit;

namespace Produkcja.Tests
{
    public class ProgramTests : IClassFixture<ProdukcjaFixture>
    {
        /// <summary>
        /// One fixture instance is shared by every test in this class through IClassFixture, so
        /// these tests share its settings file and database.
        /// </summary>
        readonly ProdukcjaFixture p;
        public ProgramTests(ProdukcjaFixture p) { this.p = p; }

        /// <summary>
        /// Reads a field of any visibility, static or instance; for a static field o is null, and a
        /// field name that does not exist throws on GetValue and fails the test.
        /// </summary>
        static object Pole(Type t, object o, string nazwa) =>
            t.GetField(nazwa, BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);

        /// <summary>Program.Main with no settings file: it parses the switches and opens the installer, which a timer closes.</summary>
        string[] Main(params string[] args)
        {
            // The timer ticks on the message loop that Main runs, so it can end that loop from
            // inside.
            using (var t = new Timer { Interval = 300 })
            {
                // ExitThread ends the loop that Main is blocked in, so the reflective call returns
                // once the welcome window has been shown.
                t.Tick += (s, e) => { var f = (Form)Pole(ProdukcjaFixture.Program, null, "Powitalny"); if (f != null && f.Visible) Application.ExitThread(); };
                t.Start();
                // The string array is wrapped in an object[] so it reaches Main as its one
                // parameter instead of being spread into separate arguments.
                ProdukcjaFixture.Wolaj<object>("Main", new object[] { args });
            }
            // The result has a fixed order: workstation id, user id, password, then the settings
            // file path that Main chose.
            var wynik = new[] { "Par_UruchomStcjaRobocza_Id", "Par_Uzytkownik_Id", "Par_Haslo" }
                .Select(n => Pole(ProdukcjaFixture.Program, null, n).ToString()).Concat(new[] { Ustawienia.Handler.PlikStartowy }).ToArray();
            // Main pointed the shared settings handler at the -xml file, so the fixture's file is
            // set again to keep later tests on it.
            Ustawienia.Handler.UstawPlikKonfiguracji(p.PlikUstawien);
            return wynik;
        }

        [Fact]
        public void Przelaczniki_czytane_jak_w_Program_Main()
        {
            // A random file name in the temp folder that does not exist, so Main finds no settings
            // and falls through to the installer.
            string brak = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            // When -ha is not given, the password field reads back as a single space.
            Assert.Equal(new[] { "3", "7", " ", brak }, Main("-sr", "3", "-kr", "7", "-xml", brak));
            // When -sr is not given, the workstation stays 0, and the -ha value is stored exactly
            // as passed.
            Assert.Equal(new[] { "0", "7", "aGFzbG8=", brak }, Main("-kr", "7", "-ha", "aGFzbG8=", "-xml", brak));
            // A non-numeric -kr leaves the user id at 0 instead of failing.
            Assert.Equal(new[] { "0", "0", " ", brak }, Main("-kr", "x", "-xml", brak));
        }

        [Fact]
        public void Plik_ustawien_zapisany_przez_instalator_wczytuje_sie_z_powrotem()
        {
            // A new Ustawienia is used instead of the shared handler, so the values come only from
            // the file.
            var u = new Ustawienia();
            u.UstawPlikKonfiguracji(p.PlikUstawien);
            Assert.True(u.WczytajUstawienia());
            // Both sides go through SqlConnectionStringBuilder, so differences in key order or
            // spelling between the two strings do not matter.
            Assert.Equal(new System.Data.SqlClient.SqlConnectionStringBuilder(p.Polaczenie("Produkcja")).ConnectionString, u.UstawieniaBazy.ConnectionString);
        }

        [Fact]
        public void XmlToDynamic_zachowuje_atrybuty_wezla_z_powtarzajacymi_sie_dziecmi()
        {
            var wynik = new System.Dynamic.ExpandoObject();
            Produkcja.UstawieniaProdukcja.XmlToDynamic.Parse(wynik, System.Xml.Linq.XElement.Parse("<Linie typ=\"A\"><Linia>1</Linia><Linia>2</Linia></Linie>"));
            var linie = (System.Collections.Generic.IDictionary<string, object>)((System.Collections.Generic.IDictionary<string, object>)wynik)["Linie"];
            Assert.Equal("A", linie["typ"]);
            // Repeated child elements become one List<object> of their texts in document order,
            // next to the parent's attribute under the key "typ".
            Assert.Equal(new object[] { "1", "2" }, (System.Collections.Generic.List<object>)linie["Linia"]);
        }

        [Fact]
        public void Kierownik_zle_haslo_odmowa_dobre_otwiera_okno_glowne_z_menu()
        {
            var powitalny = p.Powitalny();
            // With a wrong password, Zaloguj returns false and no main window is opened.
            Assert.False(powitalny.Zaloguj(p.Kierownik, "zle"));
            powitalny.Dispose();

            // The shortcut -kr <id> -ha <encoded password> logs in from the welcome window's Load.
            powitalny = p.Powitalny(p.Kierownik.Id, ProdukcjaFixture.Haslo.EncodeRC4());
            // The login stores the main window in this static field of the program.
            var glowne = (Form)Pole(ProdukcjaFixture.Program, null, "Kierownictwo_Glowne");
            // Runs the queued window messages before Visible is read.
            Application.DoEvents();
            Assert.True(glowne.Visible);
            var menu = (MenuPrzyciskow)Pole(glowne.GetType(), glowne, "menuPrzyciskow1");
            // Only visible menu buttons are counted.
            Assert.Contains("Zlecenia produkcji", menu.przyciski.Where(x => x.Visible).Select(x => x.Text));
            // Both windows are disposed so later tests in the class do not start with them open.
            glowne.Dispose();
            powitalny.Dispose();
        }
    }
}
