// Administration by use, behind the licence, on ProdukcjaFixture's database: the teams list, the week of a
// company calendar, a role for an ERP operator added later, desktop shortcuts.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kierownictwo.HarmonogramFirmy;
using Produkcja.Interfejs.Kierownictwo.Pracownicy;
using Produkcja.Interfejs.Kierownictwo.Uzytkownicy;
using Xunit;
using static Produkcja.Tests.AdministracjaTests;

namespace Produkcja.Tests
{
    /// <summary>
    /// Shares ProdukcjaFixture's database with AdministracjaTests, so records are made under their
    /// own names and the current user is reset for every test.
    /// </summary>
    public class AdministracjaUzytkownicyTests : IClassFixture<ProdukcjaFixture>
    {
        readonly adBazaProdukcja.BazaProdukcji bp;
        readonly ProdukcjaFixture p;
        public AdministracjaUzytkownicyTests(ProdukcjaFixture p)
        {
            this.p = p;
            bp = ProdukcjaFixture.Wolaj<adBazaProdukcja.BazaProdukcji>("get_BazaProdukcji");
            Ustawienia.Handler.UstawUzytkownika(p.Kierownik);
        }

        /// <summary>
        /// Gets the DataTable bound to the GridControl of a grid wrapper. The tests read the entity
        /// of each row from column 0.
        /// </summary>
        static DataTable Tabela(object siatka) => (DataTable)((DevExpress.XtraGrid.GridControl)siatka.GetType().GetProperty("GridControl").GetValue(siatka)).DataSource;

        /// <summary>
        /// Same find-or-create path as AdministracjaTests' calendar helper, but returns only the
        /// Id.
        /// </summary>
        int Kalendarz()
        {
            if (!HarmonogramPracy.Wczytaj_WgGlowne(out HarmonogramPracy[] h, bp, bp.BazaMagazyn, bp.BazaKadry) || h.Length == 0)
            {
                Assert.Equal(DialogResult.OK, Okno<F_HarmonogramFirmy>(F_HarmonogramFirmy.PopUp, f => Klik(f, "f_zapisz_Click")));
                HarmonogramPracy.Wczytaj_WgGlowne(out h, bp, bp.BazaMagazyn, bp.BazaKadry);
            }
            return h[0].Id;
        }

        [Fact]
        public void Zespol_dodany_na_liscie_zespolow_a_pracownik_tylko_na_liscie_pracownikow()
        {
            // StanowiskaWspoldzielone is switched on before the team is added; the team must come
            // out as ZespolWspoldzielony.
            Ustawienia.Handler.ParametryKadr.StanowiskaWspoldzielone = true;
            Kalendarz();
            var pr = new Pracownik(bp, bp.BazaMagazyn, bp.BazaKadry, null) { Imie = "Olga", Nazwisko = "Wrona", Identyfikator = "OW-1", PIN = "2222", Aktywny = true, Haslo_Sub = "", PESEL = "", RFID = "", Uwaga = "", RodzajEwidencjiCzasu = RodzajEwidencjiCzasu.Kadry };
            Assert.True(pr.Zapisz(bp, true));
            var z = new Z_Pracownicy();
            var okno = new Form { Controls = { z } };
            okno.Show();
            z.Pracownicy_Przygotuj(Rola.Kierownik, Uzytkownik.DostepneModulyEmpty());

            // Clicking the team list's add button opens F_Pracownik2 modally inside the opener, so
            // the opener returns OK on its own and the step fills in the team.
            Assert.Equal(DialogResult.OK, Okno<F_Pracownik2>(() => { Klik(z, "f_Ze_dodaj_Click"); return DialogResult.OK; }, f =>
            {
                Wartosc(f, "f_imie", "Lakiernia A");
                Wartosc(f, "f_identyfikator", "zLA");
                var kalendarze = (ComboBox)Pole(f, "f_harmonogram").GetType().GetProperty("ValueControl").GetValue(Pole(f, "f_harmonogram"));
                kalendarze.SelectedIndex = 1;
                Klik(f, "f_zapisz_Click");
            }));
            Assert.Contains("Dodawanie zespołu", ProdukcjaFixture.Zamkniete);
            // The team list must hold exactly the new team and not the employee Olga.
            var zespoly = Tabela(Pole(z, "adGridSchemeAdv1")).Rows.Cast<DataRow>().Select(r => (Pracownik)r[0]).ToList();
            Assert.Equal(new[] { "Lakiernia A" }, zespoly.Select(x => x.Imie));
            Assert.Equal(RodzajPracownika.ZespolWspoldzielony, zespoly[0].Rodzaj);

            // The employee list is reloaded before reading, so it shows everything saved so far.
            Klik(z, "adGridScheme1_ZaladujListe");
            var pracownicy = Tabela(Pole(z, "adGridScheme1")).Rows.Cast<DataRow>().Select(r => ((Pracownik)r[0]).Imie).ToList();
            Assert.Contains("Olga", pracownicy);
            Assert.DoesNotContain("Lakiernia A", pracownicy);
            okno.Close();
        }

        [Fact]
        public void Tydzien_ostatniej_aktualizacji_kalendarza_zmieniony_i_zapisany()
        {
            int id = Kalendarz();
            // A planned update starts tomorrow with the week copied; only that not yet started version is edited.
            Assert.Equal(DialogResult.OK, Okno<F_HarmonogramFirmy>(() => F_HarmonogramFirmy.PopUp(id, false), f => Klik(f, "f_zapisz_Click")));
            Assert.Equal(DialogResult.OK, Okno<F_HarmonogramFirmy>(() => F_HarmonogramFirmy.PopUp(id, true), f =>
            {
                var panel = Pole(f, "p_HarmonogramPracyInfo1");
                // The week editor has to be visible for the not yet started version.
                Assert.True(((Control)Pole(panel, "f_tydzien")).Visible);
                ((CheckBox[])Pole(panel, "f_pracujacy"))[2].Checked = false;
                ((DateTimePicker[])Pole(panel, "f_od"))[3].Value = DateTime.Today.AddHours(6);
                ((DateTimePicker[])Pole(panel, "f_do"))[3].Value = DateTime.Today.AddHours(14.5);
                Klik(f, "f_zapisz_Click");
            }));

            Assert.True(HarmonogramPracy.Wczytaj(out HarmonogramPracy g, bp, bp.BazaMagazyn, bp.BazaKadry, id, false));
            var nowa = g.HarmonogramPracy_NajnowszaWersja();
            // A newer version than the one read by Id must exist, or the week just saved would
            // have nowhere to live.
            Assert.NotSame(g, nowa);
            nowa.DaneODniuTygodnia(out bool pracuje, out TimeSpan od, out TimeSpan @do, DayOfWeek.Wednesday);
            Assert.False(pracuje);
            nowa.DaneODniuTygodnia(out pracuje, out od, out @do, DayOfWeek.Thursday);
            Assert.Equal((true, new TimeSpan(6, 0, 0), new TimeSpan(14, 30, 0)), (pracuje, od, @do));
            // The version in force today keeps its week.
            g.DaneODniuTygodnia(out pracuje, out od, out @do, DayOfWeek.Wednesday);
            // The version in force today must still have Wednesday as a working day from 7:00.
            Assert.Equal((true, new TimeSpan(7, 0, 0)), (pracuje, od));
        }

        [Fact]
        public void Operator_dodany_pozniej_w_ERP_dostaje_role_w_Uzytkownikach_i_loguje_sie()
        {
            // Adds operator 2, with password "nowe", straight into the ERP user table, so it
            // exists in the ERP but has no role here yet.
            new adBaza.MSSQL(p.Polaczenie("Subiekt")).Zapytanie("INSERT INTO pd_Uzytkownik (uz_Id, uz_Identyfikator, uz_Imie, uz_Nazwisko, uz_Status, uz_EMail, uz_Haslo, uz_IdPracownika) VALUES (@id, @i, @im, @n, 1, '', @h, 0)",
                new[] { new SqlParameter("@id", 2), new SqlParameter("@i", "PZ"), new SqlParameter("@im", "Piotr"), new SqlParameter("@n", "Zieliński"), new SqlParameter("@h", "nowe") });
            var z = new Z_Uzytkownicy();
            var okno = new Form { Controls = { z } };
            okno.Show();
            z.Uzytkownicy_Przygotuj(Rola.Szef, Uzytkownik.DostepneModulyEmpty());
            var siatka = Pole(z, "f_uzytkownicy");
            var widok = (DevExpress.XtraGrid.Views.Grid.GridView)siatka.GetType().GetProperty("GridView").GetValue(siatka);
            // The grid row of the new operator is looked up by IdSub and selected alone, so the
            // role box shows that operator.
            int wiersz = Tabela(siatka).Rows.Cast<DataRow>().ToList().FindIndex(r => ((Uzytkownik)r[0]).IdSub == 2);
            widok.ClearSelection();
            widok.SelectRow(wiersz);
            Assert.Equal(Rola.BezUprawnien, ((ComboBox)Pole(z, "f_rola")).SelectedItem);
            // A Szef is offered exactly these five roles, in this order.
            Assert.Equal(new object[] { Rola.BezUprawnien, Rola.Szef, Rola.Analityk, Rola.Kierownik, Rola.Brygadzista }, ((ComboBox)Pole(z, "f_rola")).Items.Cast<object>());
            ((ComboBox)Pole(z, "f_rola")).SelectedItem = Rola.Kierownik;
            Klik(z, "f_zapiszRole_Click");
            okno.Close();

            // After the save, the operator must be among the managers and must be active.
            Assert.True(bp.PobierzUżytkowników(out Uzytkownik[] kierownicy, Rola.Kierownik));
            var nowy = kierownicy.Single(u => u.IdSub == 2);
            Assert.True(nowy.Aktywny);
            var powitalny = p.Powitalny();
            // Login checks the password inserted into the ERP: "zle" fails and "nowe" passes.
            Assert.False(powitalny.Zaloguj(nowy, "zle"));
            Assert.True(powitalny.Zaloguj(nowy, "nowe"));
            ((Form)ProdukcjaFixture.Program.GetField("Kierownictwo_Glowne", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null)).Dispose();
            powitalny.Dispose();
            // The current user is set back to the fixture's manager for the tests that follow.
            Ustawienia.Handler.UstawUzytkownika(p.Kierownik);
        }

        /// <summary>The strings of a shell link (name, relative path, working directory, arguments), checking its header.</summary>
        static Dictionary<int, string> Skrot(string plik)
        {
            var w = new Dictionary<int, string>();
            using (var r = new BinaryReader(File.OpenRead(plik)))
            {
                // A shell link header has size 0x4C and the shell link CLSID.
                Assert.Equal(0x4C, r.ReadInt32());
                Assert.Equal(new Guid("00021401-0000-0000-C000-000000000046"), new Guid(r.ReadBytes(16)));
                int flagi = r.ReadInt32();
                // Flag 0x80 (Unicode strings) must be set, and 0x1 (target ID list) and 0x2 (link
                // info) clear. The string data then follows the header directly.
                Assert.Equal(0x80, flagi & 0x83);
                // Skips the rest of the 0x4C-byte header: 24 bytes (size, CLSID, flags) have
                // already been read.
                r.ReadBytes(0x4C - 24);
                // The string flags are 0x4 name, 0x8 relative path, 0x10 working directory, 0x20
                // arguments and 0x40 icon location, and present strings follow in that order. Each
                // string is a UInt16 character count followed by that many UTF-16 characters.
                for (int b = 0x4; b <= 0x40; b <<= 1)
                    if ((flagi & b) != 0) w[b] = Encoding.Unicode.GetString(r.ReadBytes(r.ReadUInt16() * 2));
                // A zero Int32 is the terminal block, so no extra data may follow the strings.
                Assert.Equal(0, r.ReadInt32());
            }
            return w;
        }

        [Fact]
        public void Skroty_kierownika_i_stacji_roboczej_zapisane_na_pulpicie()
        {
            // A folder with a fresh name for each run, so shortcuts from earlier runs cannot be
            // read by mistake.
            string pulpit = Path.Combine(Path.GetTempPath(), "pulpit-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pulpit);
            string przed = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
            // The desktop folder is taken from XDG_DESKTOP_DIR. The old value is restored and the
            // folder deleted in the finally block.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", pulpit);
            try
            {
                Assert.True(Ustawienia.Handler.ZapiszSkrot("Anna Nowak", 7, " "));
                Assert.True(Ustawienia.Handler.ZapiszSkrotStacjiRoboczej("Piła 1", 3));
                string exe = typeof(Ustawienia).Assembly.Location;
                var k = Skrot(Path.Combine(pulpit, "ProdukcjaGT - Anna Nowak.lnk"));
                Assert.Equal("ProdukcjaGT", k[0x4]);
                // The relative path is resolved against the shortcut's own folder and must give
                // the executing assembly.
                Assert.Equal(exe, Path.GetFullPath(Path.Combine(pulpit, k[0x8])));
                Assert.Equal(Path.GetDirectoryName(exe), k[0x10]);
                // The manager shortcut's arguments end with -kr and the id 7, and the station
                // shortcut's arguments begin with -sr and the id 3.
                Assert.EndsWith(" -kr 7", k[0x20]);
                Assert.StartsWith("-sr 3", Skrot(Path.Combine(pulpit, "ProdukcjaGT - Piła 1.lnk"))[0x20]);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", przed);
                Directory.Delete(pulpit, true);
            }
        }
    }
}
