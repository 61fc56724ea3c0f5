// The installer named in setup.ini under the common application data folder, stored in the production database
// at the start and offered by the manager window's version label, behind the licence on the Produkcja fixture.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;
using Xunit;

namespace Produkcja.Tests
{
    public class InstalatorZapisanyTests : IClassFixture<ProdukcjaFixture>
    {
        readonly ProdukcjaFixture p;
        public InstalatorZapisanyTests(ProdukcjaFixture p) { this.p = p; }

        [Fact]
        public void Instalator_z_setup_ini_zapisany_w_bazie_i_oferowany_przy_wersji()
        {
            // An installer of version 1.49.5 (the program is 1.49.04): an empty assembly with that product version.
            string nazwa = "setup-" + Guid.NewGuid().ToString("N") + ".exe", instalator = Path.Combine(Path.GetTempPath(), nazwa);
            var ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(Path.GetFileNameWithoutExtension(nazwa)), AssemblyBuilderAccess.Save, Path.GetTempPath());
            ab.SetCustomAttribute(new CustomAttributeBuilder(typeof(AssemblyInformationalVersionAttribute).GetConstructor(new[] { typeof(string) }), new object[] { "1.49.5" }));
            ab.DefineDynamicModule(nazwa, nazwa);
            ab.DefineVersionInfoResource();
            ab.Save(nazwa);

            // The folder the program reads (under Mono /usr/share/...): what the test makes there is removed after it.
            string firma = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Syvazo Sp. z o.o");
            string ini = Path.Combine(firma, "Produkcja GT", "setup.ini");
            bool bylaFirma = Directory.Exists(firma);
            string[] bylIni = File.Exists(ini) ? File.ReadAllLines(ini) : null;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(ini));
                File.WriteAllLines(ini, new[] { "[Setup]", instalator, "" });
                var bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
                Assert.True(Ustawienia.Handler.WgrajInstalator(bp));
                Assert.True(PlikNaglowek.Wczytaj_WgNazwa(out PlikNaglowek[] pn, bp, bp.BazaMagazyn, bp.BazaKadry, "PGT_setup_1.49.5.exe"));
                Assert.Equal(RodzajPliku.Instalator, pn.Single().Rodzaj);
                Assert.Equal("1.49.5", Ustawienia.Handler.ParametryOgolne.WersjaInstalatora);
            }
            finally
            {
                if (bylIni != null) File.WriteAllLines(ini, bylIni);
                else if (bylaFirma) File.Delete(ini);
                else Directory.Delete(firma, true);
                File.Delete(instalator);
            }

            // The start marks the minor update past the licence check; the label then asks about the stored installer.
            ProdukcjaFixture.Program.GetField("DostepnaMalaZmianaWersji").SetValue(null, true);
            var powitalny = p.Powitalny(p.Kierownik.Id, ProdukcjaFixture.Haslo.EncodeRC4());
            var glowne = (Form)ProdukcjaFixture.Program.GetField("Kierownictwo_Glowne").GetValue(null);
            int zamkniete = ProdukcjaFixture.Zamkniete.Count;
            ProdukcjaFixture.Komunikaty(() => AdministracjaTests.Klik(glowne, "f_menu_wersja_Click"));
            Assert.Equal(new[] { "Stara wersja programu" }, ProdukcjaFixture.Zamkniete.Skip(zamkniete));
            ProdukcjaFixture.Program.GetField("DostepnaMalaZmianaWersji").SetValue(null, false);
            glowne.Dispose();
            powitalny.Dispose();
        }
    }
}
