// The administration module's jobs and rules, behind the licence, on the Produkcja fixture's database.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using DevExpress.XtraTab;
using Produkcja.Interfejs.Kierownictwo;
using Produkcja.Interfejs.Kierownictwo.Admnistracja;
using Produkcja.Interfejs.Kierownictwo.HarmonogramFirmy;
using Produkcja.Interfejs.Kierownictwo.Pracownicy;
using Produkcja.Interfejs.Kierownictwo.Stanowiska;
using Xunit;

namespace Produkcja.Tests
{
    /// <summary>
    /// Drives the administration module's forms and entities through reflection on their private
    /// fields and handlers, with the database handle taken from the fixture and checks made by
    /// reading the saved records back. The constructor makes the fixture's manager the current user
    /// and sets the licence company to the first company address. Okno opens a modal dialog and
    /// feeds it steps from a WinForms timer that ticks inside the dialog's own message loop, so a
    /// step may open a further dialog with its own Okno. Settings on Ustawienia.Handler and the
    /// fixture's list of closed message boxes are shared by all tests.
    /// </summary>
    public class AdministracjaTests : IClassFixture<ProdukcjaFixture>
    {
        readonly adBazaProdukcja.BazaProdukcji bp;
        readonly ProdukcjaFixture p;
        public AdministracjaTests(ProdukcjaFixture p)
        {
            this.p = p;
            bp = ProdukcjaFixture.Wolaj<adBazaProdukcja.BazaProdukcji>("get_BazaProdukcji");
            // xUnit builds a new instance for every test, so each test starts with this user and
            // this licence company set again.
            Ustawienia.Handler.UstawUzytkownika(p.Kierownik);
            // The company that the licence check reads first, set here behind it.
            Assert.True(bp.BazaMagazyn.Adresy.PobierzAdresy_WgTyp(out tordeTo.Encje.IAdresERP[] a, out string err, tordeTo.Encje.TypAdresuERP.Podmiot), err);
            // With no company address the array is empty and a[0] throws, so every test in the
            // class fails in its constructor.
            typeof(Ustawienia).GetProperty("Licencja_Firma").SetValue(Ustawienia.Handler, a[0]);
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field name ends in a
        /// NullReferenceException rather than an assertion message.
        /// </summary>
        internal static object Pole(object o, string n) => o.GetType().GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        /// <summary>
        /// The handler is called directly with a null sender, as if clicked, so it runs even when
        /// the control is hidden or disabled.
        /// </summary>
        internal static void Klik(object o, string n) => o.GetType().GetMethod(n, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
        /// <summary>
        /// Works for any control that exposes a Value property; the new value is boxed and passed
        /// through reflection, so its type must match the property's exactly.
        /// </summary>
        internal static void Wartosc(object o, string pole, object v) { var c = Pole(o, pole); c.GetType().GetProperty("Value").SetValue(c, v); }
        /// <summary>
        /// The field holds a wrapper control whose ValueControl is the inner ComboBox that the
        /// tests select from.
        /// </summary>
        static ComboBox Lista(object o, string pole) { var c = Pole(o, pole); return (ComboBox)c.GetType().GetProperty("ValueControl").GetValue(c); }

        /// <summary>Opens a dialog and runs each step on it in turn once it shows (its message boxes closed by the
        /// fixture); a dialog still open a few ticks after its last step is closed, so a failed step cannot hang.</summary>
        internal static DialogResult Okno<T>(Func<DialogResult> otworz, params Action<T>[] kroki) where T : Form
        {
            var kolejka = new Queue<Action<T>>(kroki);
            bool zajety = false;
            int po = 0;
            using (var t = new Timer { Interval = 250 })
            {
                // Ticks arrive on the UI thread, also while otworz is blocked in the dialog's
                // modal loop.
                t.Tick += (s, e) =>
                {
                    // Only visible forms count, so a tick before the dialog shows, or after it
                    // hides, does nothing.
                    var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                    // zajety stays true until the posted step returns; if the step opens a nested
                    // dialog, ticks during that dialog's loop skip, and the next step waits until
                    // it closes.
                    if (f == null || zajety) return;
                    // Counts ticks only once no steps remain: with a 250 ms interval the 13th idle
                    // tick, about 3.25 s later, closes a dialog that its steps left open.
                    if (kolejka.Count == 0) { if (++po > 12) f.Close(); return; }
                    zajety = true;
                    var krok = kolejka.Dequeue();
                    // BeginInvoke lets the tick handler return before the step runs; finally
                    // clears zajety even when the step throws, so the dialog still gets closed.
                    f.BeginInvoke(new Action(() => { try { krok(f); } finally { zajety = false; } }));
                };
                // Started before otworz, because otworz does not return until the dialog closes.
                t.Start();
                DialogResult wynik = DialogResult.None;
                ProdukcjaFixture.Komunikaty(() => wynik = otworz());
                return wynik;
            }
        }

        /// <summary>
        /// Returns the first main work schedule, creating one with the form's defaults when none
        /// exists; if the reload still finds none, h[0] throws.
        /// </summary>
        HarmonogramPracy Kalendarz()
        {
            if (!HarmonogramPracy.Wczytaj_WgGlowne(out HarmonogramPracy[] h, bp, bp.BazaMagazyn, bp.BazaKadry) || h.Length == 0)
            {
                // The PopUp method group is the Func<DialogResult>; saving with no edits is
                // expected to give OK.
                Assert.Equal(DialogResult.OK, Okno<F_HarmonogramFirmy>(F_HarmonogramFirmy.PopUp, f => Klik(f, "f_zapisz_Click")));
                HarmonogramPracy.Wczytaj_WgGlowne(out h, bp, bp.BazaMagazyn, bp.BazaKadry);
            }
            return h[0];
        }

        [Fact]
        public void Zakladki_administracji_wedlug_roli_i_kazda_sie_laduje()
        {
            foreach (var rola in new[] { Rola.Kierownik, Rola.Serwisant })
            {
                var z = new Z_Administracja();
                // The panel is hosted in a shown form so that its controls and tab pages get
                // created.
                var f = new Form { Controls = { z } };
                f.Show();
                z.Administracja_Przygotuj(rola, Uzytkownik.DostepneModulyEmpty());
                var zakladki = (XtraTabControl)Pole(z, "xtraTabControl1");
                var widoczne = zakladki.TabPages.Cast<XtraTabPage>().Where(x => x.PageVisible).Select(x => x.Name).ToList();
                // A manager has no users, module access, service technicians, tools or settings pages.
                Assert.Equal(rola == Rola.Serwisant, widoczne.Contains("xtraTabPage8"));
                // These four pages are visible for the service technician and hidden for the
                // manager.
                foreach (var strona in new[] { "xtraTabPage2", "xtraTabPage7", "xtraTabPage3", "xtraTabPage9" })
                    Assert.Equal(rola != Rola.Kierownik, widoczne.Contains(strona));
                // Selecting each visible page and pumping messages lets each page load; an
                // exception while loading fails the test.
                foreach (var x in zakladki.TabPages.Cast<XtraTabPage>().Where(x => x.PageVisible))
                {
                    zakladki.SelectedTabPage = x;
                    Application.DoEvents();
                }
                f.Close();
            }
        }

        [Fact]
        public void Kalendarz_firmy_z_dniem_wolnym()
        {
            // The first Wednesday strictly after today: on a Wednesday this is the one seven days
            // later, on a Tuesday it is tomorrow.
            var dzien = DateTime.Today.AddDays(1);
            while (dzien.DayOfWeek != DayOfWeek.Wednesday) dzien = dzien.AddDays(1);
            // Runs on the exception dialog: the chosen day is marked non-working and added to the
            // list.
            var wyjatek = new Action<Form>(w =>
            {
                ((DateTimePicker)Pole(w, "f_naDzien")).Value = dzien;
                ((CheckBox)Pole(w, "f_pracujacy")).Checked = false;
                Klik(w, "f_dodaj_Click");
            });
            int id = Kalendarz().Id;
            // The first step clicks "add exception", whose handler shows F_WyjatekPracy modally;
            // the nested Okno drives it, and its returned OK is only there to fit
            // Func<DialogResult>.
            Assert.Equal(DialogResult.OK, Okno<F_HarmonogramFirmy>(() => F_HarmonogramFirmy.PopUp(id, false),
                f => Okno<F_WyjatekPracy>(() => { Klik(f, "f_dodajWyjatek_Click"); return DialogResult.OK; }, wyjatek),
                f => Klik(f, "f_zapisz_Click")));

            var h = Kalendarz();
            Assert.True(h.PobierzGodzinyPracy(out bool pracujacy, out DateTime od, out DateTime _, dzien, false));
            Assert.False(pracujacy);
            // The second call overwrites od, so the hour checked next is Thursday's start, not
            // Wednesday's.
            Assert.True(h.PobierzGodzinyPracy(out pracujacy, out od, out DateTime _, dzien.AddDays(1), false) && pracujacy);
            Assert.Equal(7, od.Hour);
        }

        [Fact]
        public void Pracownik_zapisany_dopiero_z_powtorzonym_PINem_z_czterech_znakow()
        {
            // A schedule must exist before the worker form is opened, since the form's schedule
            // list is set to its second entry.
            Kalendarz();
            Action<Form> dane(string pin1, string pin2) => f =>
            {
                Wartosc(f, "f_imie", "Jan"); Wartosc(f, "f_nazwisko", "Kowalski"); Wartosc(f, "f_identyfikator", "JK-01");
                Wartosc(f, "f_pin", pin1); Wartosc(f, "f_pin2", pin2);
                Lista(f, "f_harmonogram").SelectedIndex = 1;
                Klik(f, "f_zapisz_Click");
            };
            // All three steps run on the same dialog: a three-character PIN and mismatched PINs
            // are refused and leave it open, only the third save closes it with OK.
            Assert.Equal(DialogResult.OK, Okno<F_Pracownik2>(() => F_Pracownik2.PopUp(false), dane("123", "123"), dane("1234", "4321"), dane("1234", "1234")));
            // The titles of the last three message boxes closed by the fixture, in the order
            // shown.
            Assert.Equal(new[] { "Błędne dane", "Błędne dane", "Dodawanie pracownika" }, ProdukcjaFixture.Zamkniete.Skip(ProdukcjaFixture.Zamkniete.Count - 3));
            Assert.True(Pracownik.Wczytaj_Wszystkie(out Pracownik[] p, bp, bp.BazaMagazyn, bp.BazaKadry));
            Assert.Equal("1234", p.Single(x => x.Identyfikator == "JK-01").PIN);
        }

        /// <summary>A brigade station, the parent that a worker's station takes its defaults from.</summary>
        Stanowisko Brygada()
        {
            // Saved with false as its second argument, unlike the other stations in this class,
            // which are saved with true.
            var br = new Stanowisko(bp, bp.BazaMagazyn, bp.BazaKadry, null) { Nazwa = "BR", Rola = Rola.Brygadzista, Aktywne = true, Uwaga = "" };
            Assert.True(br.Zapisz(bp, false));
            return br;
        }

        [Fact]
        public void Pracownik_z_bazy_kadrowej_pobrany_po_numerze_PESEL()
        {
            const string pesel = "44051401359";
            // The PESEL is written straight into the HR database so that the form's lookup finds
            // worker 2.
            new adBaza.MSSQL(p.Polaczenie("Subiekt")).Zapytanie("UPDATE pr_Pracownik SET pr_PESEL = @p WHERE pr_Id = 2", new[] { new System.Data.SqlClient.SqlParameter("@p", pesel) });
            using (var f = new F_Pracownik())
            using (var t = new Timer { Interval = 200 })
            {
                // The form is never shown, so its lists are filled by calling the loader directly.
                f.GetType().GetMethod("ZaladujListy", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
                ((ComboBox)Pole(f, "f_rodzajEwidencji")).SelectedIndex = 2;
                ((Control)Pole(f, "f_pesel")).Text = pesel;
                // The offer to fetch the worker's data is answered Yes.
                t.Tick += (s, e) =>
                {
                    // Message boxes are found by their type name; the tick runs inside the message
                    // box's modal loop started by the Validating handler below.
                    foreach (Form m in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToArray())
                        m.Controls.OfType<Button>().First(b => b.Text.Contains("Yes")).PerformClick();
                };
                t.Start();
                // Validation runs synchronously; by the time it returns, the Yes answer has been
                // given and the worker's data filled in.
                f.GetType().GetMethod("f_pesel_Validating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, new System.ComponentModel.CancelEventArgs() });
                Assert.Equal("Wiśniewski", ((Control)Pole(f, "f_nazwisko")).Text);
            }
        }

        [Fact]
        public void Ewidencja_czasu_pracownika_na_stanowisku_nie_zmienia_sie_przy_otwartym_bloczku()
        {
            var pr = new Pracownik(bp, bp.BazaMagazyn, bp.BazaKadry, null) { Imie = "Ola", Nazwisko = "Kos", Identyfikator = "OK-1", PIN = "3333", Aktywny = true, Haslo_Sub = "", PESEL = "", RFID = "", Uwaga = "",
                RodzajEwidencjiCzasu = RodzajEwidencjiCzasu.Harmonogram, HarmonogramPracy = Kalendarz() };
            Assert.True(pr.Zapisz(bp, true));
            var st = new Stanowisko(bp, bp.BazaMagazyn, bp.BazaKadry, null) { Nazwa = "ST-OK", Rola = Rola.Pracownik, Aktywne = true, Uwaga = "", Ojciec = Brygada(), Pracownik10 = pr, ElementyMasowe = new List<StanowiskoElementMasowy>() };
            var teraz = bp.CzasSerwera();
            // && short-circuits: the open slip is saved only after the station, so the worker
            // already has a station when the slip exists.
            Assert.True(st.Zapisz(bp, true) && new Bloczek(bp, bp.BazaMagazyn, bp.BazaKadry) { Status = StatusBloczka.Otwarty, Pracownik = pr, Data_Od = teraz, Data_Do = teraz, DataEdycji = teraz }.Zapisz(bp));
            // A note is saved while the slip is open; a new PESEL is refused.
            Assert.Equal(DialogResult.OK, Okno<F_Pracownik2>(() => F_Pracownik2.PopUp(pr.Id), f => { Wartosc(f, "f_uwagi", "Nocki"); Klik(f, "f_zapisz_Click"); }));
            // The same worker, still with an open slip, now has a new PESEL refused, so the dialog
            // ends in Cancel.
            Assert.Equal(DialogResult.Cancel, Okno<F_Pracownik2>(() => F_Pracownik2.PopUp(pr.Id), f => { Wartosc(f, "f_pesel", "44051401359"); Klik(f, "f_zapisz_Click"); }));
            Assert.Equal("Błąd zmiany ewidencji czasu pracy", ProdukcjaFixture.Zamkniete.Last());
        }

        [Fact]
        public void Usuniety_element_masowy_stanowiska_nie_wraca_na_liste_po_powrocie_na_zakladke()
        {
            Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe = true;
            Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId = 2; // "Zakup": BLAT-01 and NOGA-01
            // A station starting with one bulk element, article 1, marked not needed.
            var st = new Stanowisko(bp, bp.BazaMagazyn, bp.BazaKadry, null) { Nazwa = "ST-EM", Rola = Rola.Pracownik, Aktywne = true, Uwaga = "", Ojciec = Brygada(), ElementyMasowe = new List<StanowiskoElementMasowy>() };
            st.ElementyMasowe.Add(new StanowiskoElementMasowy(bp, bp.BazaMagazyn, bp.BazaKadry, null) { Id_tw = 1, Stanowisko = st, Rodzaj = RodzajZapotrzebowania.Niepotrzeny });
            Assert.True(st.Zapisz(bp, true));
            // Starts at (-1, -1) so that a step that never runs fails the assertion instead of
            // passing by default.
            var wiersze = (-1, -1);
            // The result is ignored: after its one step the dialog is left open and Okno closes it
            // by timeout.
            Okno<F_Stanowisko2>(() => F_Stanowisko2.PopUp(st.Id), f =>
            {
                var (zakladki, strona) = ((XtraTabControl)Pole(f, "xtraTabControl2"), (XtraTabPage)Pole(f, "xtraTabPage6"));
                var (niezalecane, neutralne) = ((DataGridView)Pole(f, "f_niezalecane"), (DataGridView)Pole(f, "f_neutralne"));
                zakladki.SelectedTabPage = strona;
                niezalecane.Rows[0].Selected = true;
                Klik(f, "f_delNZ_Click");
                // Leaving the page and coming back makes it reload its lists, which is when a
                // deleted row could return.
                zakladki.SelectedTabPage = zakladki.TabPages[0];
                zakladki.SelectedTabPage = strona;
                wiersze = (niezalecane.Rows.Count, neutralne.Rows.Count);
            });
            // The not-recommended list stays empty after the round trip, and the neutral list
            // holds two rows.
            Assert.Equal((0, 2), wiersze);
        }

        [Fact]
        public void Stanowisko_pracownika_na_zmianach_zapisuje_pracownika_zmiany()
        {
            Ustawienia.Handler.ParametryOgolne.Zmianowki = true;
            // A manager picks a foreman station only under a manager station of their own.
            var kier = new Stanowisko(bp, bp.BazaMagazyn, bp.BazaKadry, null) { Nazwa = "KIER", Rola = Rola.Kierownik, Aktywne = true, Użytkownik = p.Kierownik, Uwaga = "", ElementyMasowe = new List<StanowiskoElementMasowy>() };
            Assert.True(kier.Zapisz(bp, true));
            var bryg = new Stanowisko(bp, bp.BazaMagazyn, bp.BazaKadry, null) { Nazwa = "BRYG", Rola = Rola.Brygadzista, Aktywne = true, Uwaga = "", Ojciec = kier, ElementyMasowe = new List<StanowiskoElementMasowy>() };
            Assert.True(bryg.Zapisz(bp, true));
            var pr = new Pracownik(bp, bp.BazaMagazyn, bp.BazaKadry, null) { Imie = "Ewa", Nazwisko = "Lis", Identyfikator = "EL-1", PIN = "1111", Aktywny = true, Haslo_Sub = "", PESEL = "", RFID = "", Uwaga = "", RodzajEwidencjiCzasu = RodzajEwidencjiCzasu.Kadry };
            Assert.True(pr.Zapisz(bp, true));
            Ustawienia.Handler.UstawUzytkownika(p.Kierownik);

            Assert.Equal(DialogResult.OK, Okno<F_Stanowisko2>(() => F_Stanowisko2.PopUp(Rola.Pracownik), f =>
            {
                Wartosc(f, "f_symbol", "ST-1");
                var nadzorca = Lista(f, "f_nadzorca");
                // FindIndex gives -1 when no entry matches, which clears the selection instead of
                // throwing.
                nadzorca.SelectedIndex = nadzorca.Items.Cast<object>().ToList().FindIndex(x => x.ToString().StartsWith("BRYG"));
                var zmiana = Lista(f, "f_pracownik10");
                zmiana.SelectedIndex = zmiana.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains("Lis"));
                Klik(f, "f_zapisz_Click");
            }));
            Assert.True(Stanowisko.Wczytaj_WgIdPracownika(out Stanowisko[] s, bp, bp.BazaMagazyn, bp.BazaKadry, pr.Id));
            Assert.Equal("ST-1", s.Single().Nazwa);
            // The shift worker is saved as the worker of shift 0.
            Assert.Equal(0, s[0].AktualnaZmiana);
        }

        [Fact]
        public void Stanowisko_brygadzisty_z_luka_w_przydzialach_otwiera_sie_i_zapisuje_obu()
        {
            var kier = new Stanowisko(bp, bp.BazaMagazyn, bp.BazaKadry, null) { Nazwa = "KIER2", Rola = Rola.Kierownik, Aktywne = true, Użytkownik = p.Kierownik, Uwaga = "" };
            // Foreman users built by a local factory, differing only in their short name.
            Uzytkownik Brygadzista(string n) => new Uzytkownik(bp, bp.BazaMagazyn, bp.BazaKadry) { IdSub = 1, Rola = Rola.Brygadzista, Aktywny = true, RFID = "", Pin = "", NazwaSkrocona = n, Moduly = new List<UzytkownikModuly>() };
            var (b1, b3) = (Brygadzista("B1"), Brygadzista("B3"));
            Assert.True(kier.Zapisz(bp, true) && b1.Zapisz(bp, true) && b3.Zapisz(bp, true));
            // Hall 1 is expected in the fixture's data; the foreman station is placed in it.
            Assert.True(Hala.Wczytaj(out Hala hala, bp, bp.BazaMagazyn, bp.BazaKadry, 1, false));
            // The first and third slots are filled and the second is left empty.
            var bryg = new Stanowisko(bp, bp.BazaMagazyn, bp.BazaKadry, null) { Nazwa = "BRYG2", Rola = Rola.Brygadzista, Aktywne = true, Uwaga = "", Hala = hala, Ojciec = kier, Użytkownik = b1, Użytkownik3 = b3 };
            Assert.True(bryg.Zapisz(bp, true));

            Assert.Equal(DialogResult.OK, Okno<F_Stanowisko2>(() => F_Stanowisko2.PopUp(bryg.Id), f => Klik(f, "f_zapisz_Click")));
            Assert.True(Stanowisko.Wczytaj(out Stanowisko s, bp, bp.BazaMagazyn, bp.BazaKadry, bryg.Id, false));
            // Only the two filled slots come back, in slot order, with the empty second slot
            // dropped.
            Assert.Equal(new[] { b1.Id, b3.Id }, s.Uzytkownicy.Select(u => u.Id));
        }

        [Fact]
        public void Edycja_stacji_roboczej_zachowuje_pola_spoza_formularza()
        {
            var hala = new Hala(bp, bp.BazaMagazyn, bp.BazaKadry) { Nazwa = "Hala B", Symbol = "HB", MagazynWejscia_Id = 1, MagazynWProdukcji_Id = 1, MagazynWyjscia_Id = 1, Aktywna = true };
            Lokalizacja.Wczytaj(out Lokalizacja lok, bp, bp.BazaMagazyn, bp.BazaKadry, 1, false); hala.Lokalizacja = lok;
            Assert.True(hala.Zapisz(bp));
            // Hall, print printer and archived flag are set here but not shown on the form, so a
            // save from the form must keep them.
            var sr = new StacjaRobocza(bp, bp.BazaMagazyn, bp.BazaKadry) { Nazwa = "Stacja B", Opis = "", Hostname = "", DrukarkaEtykiet = "", Hala2 = hala, DrukarkaWydrukow = "Karty", Archiwalna = true };
            Assert.True(sr.Zapisz(bp));

            Assert.Equal(DialogResult.OK, Okno<F_StacjaRobocza>(() => F_StacjaRobocza.PopUp(sr.Id), f => Klik(f, "f_zapisz_Click")));
            Assert.True(StacjaRobocza.Wczytaj(out StacjaRobocza s, bp, bp.BazaMagazyn, bp.BazaKadry, sr.Id));
            // Compared as object arrays, so each pair is matched with Equals on the boxed values.
            Assert.Equal(new object[] { hala.Id, "Karty", true }, new object[] { s.Hala2_Id, s.DrukarkaWydrukow, s.Archiwalna });
        }

        [Fact]
        public void Eksport_parametrow_wczytuje_sie_z_powrotem_bez_rodzaju_ERP()
        {
            string plik = System.IO.Path.GetTempFileName();
            Ustawienia.Handler.ParametryKadr.ZmniejszenieWymiaruGodzin = 30;
            Assert.True(Ustawienia.Handler.ExportujParametry(plik));
            var xml = System.Xml.Linq.XDocument.Load(plik).Root;
            // The exported XML has no element for the ERP kind.
            Assert.Null(xml.Element("ParOgolne_RodzajERP"));

            // Changed after export so that only the import can bring back the value 30.
            Ustawienia.Handler.ParametryKadr.ZmniejszenieWymiaruGodzin = 5;
            Assert.True(Ustawienia.Handler.ImportujUstawienia(plik));
            Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Clear();
            Assert.Equal(30, Ustawienia.Handler.ParametryKadr.ZmniejszenieWymiaruGodzin);
            System.IO.File.Delete(plik);
        }
    }
}
