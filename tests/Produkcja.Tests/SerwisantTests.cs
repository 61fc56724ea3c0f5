// The service technician: added with F_Serwisant, logged in from the welcome window with the technician's own
// password, in service mode with the technician's menu, and logged out; behind the licence, on the fixture's database.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using DevExpress.XtraTab;
using Produkcja.Interfejs.Kierownictwo.Serwisanci;
using Produkcja.Interfejs.Kontrolki;
using Xunit;

namespace Produkcja.Tests
{
    /// <summary>
    /// Each test drives the modal F_Serwisant window from a timer and checks the result in the
    /// fixture's database.
    /// </summary>
    public class SerwisantTests : IClassFixture<ProdukcjaFixture>
    {
        readonly ProdukcjaFixture p;
        public SerwisantTests(ProdukcjaFixture p) { this.p = p; }

        /// <summary>
        /// Reads only non-public instance fields, which is where the designer puts its controls.
        /// </summary>
        static object Pole(object o, string n) => o.GetType().GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        /// <summary>
        /// The editor controls expose a Value property that is set by reflection.
        /// </summary>
        static void Wartosc(object o, string pole, object v) { var c = Pole(o, pole); c.GetType().GetProperty("Value").SetValue(c, v); }
        /// <summary>
        /// Searches every nested control for the button whose Tag is the tile item with the given
        /// name.
        /// </summary>
        static void Kafel(Control c, string nazwa) => Dotknij(Wszystkie(c).OfType<Button>().First(b => ((DevExpress.XtraEditors.TileItem)b.Tag).Name == nazwa));
        // One tap on a tile: the press, then the click, as the mouse or a touch screen gives them.
        static void Dotknij(Button b) =>
            typeof(DevExpress.XtraEditors.TileControl).GetMethod("RaiseItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(b.Parent, new[] { b.Tag });
        /// <summary>
        /// Depth-first, with each control listed before its children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Wszystkie(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Wszystkie(x)));

        [Fact]
        public void Serwisant_loguje_sie_wlasnym_haslem_w_trybie_serwisowym_i_wylogowuje()
        {
            var bp = ProdukcjaFixture.Wolaj<adBazaProdukcja.BazaProdukcji>("get_BazaProdukcji");
            // The technician as Administracja -> Serwisanci adds one, on the ERP operator's account.
            using (var t = new Timer { Interval = 250 })
            {
                t.Tick += (s, e) =>
                {
                    // Waits until the window is visible, then stops the timer so the form is
                    // filled only once.
                    var f = Application.OpenForms.OfType<F_Serwisant>().FirstOrDefault(x => x.Visible);
                    if (f == null) return;
                    t.Stop();
                    // Both password fields get the same value so the save is not rejected for a
                    // mismatch.
                    foreach (var (pole, v) in new[] { ("f_imie", "Jan"), ("f_nazwisko", "Serwisowy"), ("f_telefon", "600100200"), ("f_firma", "Serwis"), ("f_adres", "Serwisowa 1"), ("f_haslo", "klucz-7"), ("f_haslo2", "klucz-7") })
                        Wartosc(f, pole, v);
                    Wartosc(f, "f_aktywny", true);
                    var konto = Pole(f, "f_konto");
                    ((ComboBox)konto.GetType().GetProperty("ValueControl").GetValue(konto)).SelectedIndex = 1;
                    // BeginInvoke runs the save handler after this tick returns, inside the
                    // dialog's own loop; the PopUp call below expects it to close with OK.
                    f.BeginInvoke(new Action(() => f.GetType().GetMethod("f_zapisz_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty })));
                };
                t.Start();
                // PopUp(null) opens the window to add a new technician.
                ProdukcjaFixture.Komunikaty(() => Assert.Equal(DialogResult.OK, F_Serwisant.PopUp(null)));
            }

            // The welcome window's service tile lists the technicians; the tile carries the technician's user.
            // Each tap selects once.
            var program = ProdukcjaFixture.Program;
            // The program's static welcome window is replaced for this test and put back at the
            // end.
            var poprzedni = program.GetField("Powitalny").GetValue(null);
            var powitalny = p.Powitalny();
            program.GetField("Powitalny").SetValue(null, powitalny);
            var role = (Produkcja.Interfejs.Powitalny.Z_Powitalny_Role3)Pole(powitalny, "z_Powitalny_Role31");
            var kafle = (Produkcja.Interfejs.Powitalny.Z_Powitalny_Uzytkownicy)Pole(powitalny, "z_Powitalny_Uzytkownicy1");
            var przyciski = (Produkcja.Interfejs.Powitalny.Z_Powitalny_Uzytkownicy_Przyciski)Pole(powitalny, "z_Powitalny_Uzytkownicy_Przyciski1");
            // Counters that show each event fired exactly once.
            int rola = 0, wybrany = 0, wstecz = 0;
            role.WybranoSerwisanta += (s, e) => rola++;
            kafle.WybranoUzytkownika += (s, e) => wybrany++;
            przyciski.Wstecz += (s, e) => wstecz++;
            // Taps the technicians tile, then the tile of the new technician, then the back tile.
            Kafel(role, "f_serwisanci");
            Dotknij(Wszystkie(kafle).OfType<Button>().Single(b => b.Text.Contains("Serwisowy")));
            Kafel(przyciski, "f_powrot_menu");
            Assert.Equal((1, 1, 1), (rola, wybrany, wstecz));
            var serwisant = kafle.WybranyUzytkownik;
            Assert.Equal(Rola.Serwisant, serwisant.Rola);

            // The ERP operator's password is not the technician's.
            Assert.False(powitalny.Zaloguj(serwisant, ProdukcjaFixture.Haslo));
            // A correct login turns on service mode both in the settings and in the database
            // object.
            Assert.True(powitalny.Zaloguj(serwisant, "klucz-7"));
            Assert.True(Ustawienia.Handler.TrybSerwisowy && bp.TrybSerwisowy);
            var glowne = (Form)program.GetField("Kierownictwo_Glowne").GetValue(null);
            var menu = (MenuPrzyciskow)Pole(glowne, "menuPrzyciskow1");
            // In service mode the menu holds only these two buttons, and Administracja is already
            // selected.
            Assert.Equal(new[] { "O programie", "Administracja" }, menu.przyciski.Select(x => x.Text));
            Assert.True(menu.przyciski.Single(x => x.Text == "Administracja").Wybrany);
            var administracja = Pole(glowne, "z_Administracja1");
            Assert.True(((XtraTabPage)Pole(administracja, "xtraTabPage8")).PageVisible);

            // Logging out ends service mode; the session is in the service log.
            glowne.GetType().GetMethod("f_przeloguj_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(glowne, new object[] { null, EventArgs.Empty });
            Assert.False(Ustawienia.Handler.TrybSerwisowy || bp.TrybSerwisowy);
            Assert.True(powitalny.Visible);
            Assert.True(LogSerwisowy.WczytajWgStatusu(out LogSerwisowy[] logi, bp, bp.BazaMagazyn, bp.BazaKadry, StatusLoguSerwisowego.Brak));
            // This technician's log entries are sorted by enum value and must be exactly one login
            // and one logout.
            Assert.Equal(new[] { RodzajLoguSerwisowego.LogowanieSerwisanta, RodzajLoguSerwisowego.WylogowanieSerwisanta }, logi.Where(l => l.Serwisant_Id == serwisant.Serwisant_Id).Select(l => l.Rodzaj).OrderBy(r => r).ToArray());
            powitalny.Dispose();
            // Restores the previous static welcome window for the tests that follow.
            program.GetField("Powitalny").SetValue(null, poprzedni);
        }

        [Fact]
        public void Edycja_serwisanta_zapisuje_nowo_wybrane_konto_ERP()
        {
            var bp = ProdukcjaFixture.Wolaj<adBazaProdukcja.BazaProdukcji>("get_BazaProdukcji");
            // Adds a second ERP operator with id 2 to the ERP database, so there is another
            // account to choose.
            new adBaza.MSSQL(p.Polaczenie("Subiekt")).Zapytanie("INSERT INTO pd_Uzytkownik (uz_Id, uz_Identyfikator, uz_Imie, uz_Nazwisko, uz_Status, uz_EMail, uz_Haslo, uz_IdPracownika) VALUES (2, 'PZ', 'Piotr', 'Zieliński', 1, '', '', 0)");
            var s = new Serwisant(bp, bp.BazaMagazyn, bp.BazaKadry) { Imie = "Adam", Nazwisko = "Naprawczy", Telefon = "600", Firma = "Serwis", AdresFirmy = "Serwisowa 2", Haslo = "h", Aktywny = true };
            Assert.True(s.Zapisz(bp, true));
            // The user record links the technician to ERP operator 1 through IdSub.
            Assert.True(new Uzytkownik(bp, bp.BazaMagazyn, bp.BazaKadry) { Aktywny = true, IdSub = 1, Rola = Rola.Serwisant, Serwisant_Id = s.Id, RFID = "" }.Zapisz(bp, true));
            // The technician is edited and moved to the other ERP operator's account.
            using (var t = new Timer { Interval = 250 })
            {
                t.Tick += (o, e) =>
                {
                    var f = Application.OpenForms.OfType<F_Serwisant>().FirstOrDefault(x => x.Visible);
                    if (f == null) return;
                    t.Stop();
                    var konto = (ComboBox)Pole(f, "f_konto").GetType().GetProperty("ValueControl").GetValue(Pole(f, "f_konto"));
                    // Selects the operator with id 2 from the combo box entries.
                    konto.SelectedItem = konto.Items.OfType<tordeTo.Encje.IUzytkownikERP>().Single(u => u.Id == 2);
                    f.BeginInvoke(new Action(() => f.GetType().GetMethod("f_zapisz_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty })));
                };
                t.Start();
                // PopUp(s) opens the window to edit the existing technician.
                ProdukcjaFixture.Komunikaty(() => Assert.Equal(DialogResult.OK, F_Serwisant.PopUp(s)));
            }
            // The same Serwisant object now shows the new account, so saving updated it in place.
            Assert.Equal(2, s.Uzytkownik.IdSub);
        }
    }
}
