// Accepting registered production (F_PodgladProdukcji) into the GT stand-in, on the Produkcja
// fixture's database (the GT seed's kit STOL-01 = 1 BLAT-01 + 4 NOGA-01 + 16 WKRET-4x30, 150 NOGA-01 in stock).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;
using Xunit;
using Wynik = adBazaProdukcja.Encje.Produkcja;

namespace Produkcja.Tests
{
    public class AkceptacjaTests : IClassFixture<ProdukcjaFixture>
    {
        /// <summary>
        /// The production database object taken from the fixture through Wolaj; every entity below
        /// is built and saved against it.
        /// </summary>
        readonly BazaProdukcji bp;
        /// <summary>
        /// A direct connection to the Subiekt database, used to count documents and read RW
        /// positions independently of the program.
        /// </summary>
        readonly adBaza.MSSQL gt;
        /// <summary>
        /// Titles of every message box the timer in Okno answers, in the order they were seen;
        /// tests assert on them after the window closes.
        /// </summary>
        readonly List<string> tytuly = new List<string>();

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test, while the
        /// fixture and its databases are shared by the whole class.
        /// </summary>
        public AkceptacjaTests(ProdukcjaFixture p)
        {
            bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
            gt = new adBaza.MSSQL(p.Polaczenie("Subiekt"));
            // The manager set here becomes WybranyUżytkownik, which Zarejestrowana takes as the
            // user of the norm, the order and the assignment's brigade leader.
            Ustawienia.Handler.UstawUzytkownika(p.Kierownik);
            // Assemblies saved without the ERP's document window; the GT operator's rights (host data).
            Ustawienia.Handler.ParametryOgolne.PokazujMontaze = false;
            // One row per right id in Uprawnienia_Monter, with that id used both as the row key
            // and as the right id, for GT user 1.
            foreach (int u in Ustawienia.Handler.ParametryOgolne.Uprawnienia_Monter)
                gt.Zapytanie("INSERT INTO pd_UzytkUpraw (uzup_Id, uzup_UprawId, uzup_UzytkId) VALUES (@u, @u, 1)", new[] { new SqlParameter("@u", u) });
        }

        /// <summary>An order of STOL-01 with its norm, allocated to a worker who started and finished it (the station's calls).</summary>
        Wynik Zarejestrowana(decimal ilosc, Stanowisko kierownik = null, decimal uszkodzone = 0, string stan = "")
        {
            // erp serves as both the warehouse and the staff database for every entity constructor
            // below.
            var erp = bp.BazaMagazyn; var uz = Ustawienia.Handler.WybranyUżytkownik; var dzis = DateTime.Today;
            var pr = new Pracownik(bp, erp, erp) { Imie = "Piotr", Nazwisko = "Nowak", Identyfikator = "P" + ilosc, PIN = "", PESEL = "", Aktywny = true, Haslo_Sub = "", RFID = "", Uwaga = "" };
            var br = new Stanowisko(bp, erp, erp) { Rola = Rola.Brygadzista, Nazwa = "Brygada", Aktywne = true, Uwaga = "" };
            var sr = new StacjaRobocza(bp, erp, erp) { Nazwa = "Stacja", Opis = "", Hostname = "h", DrukarkaEtykiet = "", DrukarkaWydrukow = "" };
            var hala = new Hala(bp, erp, erp) { Nazwa = "Hala", Symbol = "H", MagazynWejscia_Id = 1, MagazynWProdukcji_Id = 1, MagazynWyjscia_Id = 1, Aktywna = true };
            Lokalizacja.Wczytaj(out Lokalizacja lok, bp, erp, erp, 1, false);
            hala.Lokalizacja = lok;
            // The norm has no positions, and its StanMaszyny is the same text as the station's
            // OstatniStanMaszyny, so the machine-state tests see a station left in the norm's own
            // state.
            var n = new NormaProdukcji(bp, erp, erp) { Id_Tw = 4, Symbol = "STOL-01", Nazwa = "Stół", Aktywna = true, Aktualna = true, WariantNumer = 1, WariantNazwa = "", StanMaszyny = stan,
                Użytkownik = uz, DataUtworzenia = dzis, DataDeaktywacji = dzis, ParametrPomiaru = "", PozycjeNormy = new List<PozycjaNormy>() };
            // The worker, brigade, hall, norm and workstation must exist before the station and
            // order that reference them; && stops at the first failed save and the assertion
            // fails.
            Assert.True(pr.Zapisz(bp, true) && br.Zapisz(bp, false) && hala.Zapisz(bp, false) && n.Zapisz(bp, true) && sr.Zapisz(bp, true));
            var st = new Stanowisko(bp, erp, erp) { Rola = Rola.Pracownik, Nazwa = "Montaż", Aktywne = true, Uwaga = "", Ojciec = br, Pracownik10 = pr,
                OstatniStanMaszyny = stan, OstatniStanMaszynyData = DateTime.Now };
            // The order's Stanowisko is the optional manager post, null by default; its name "ZP "
            // plus the quantity is what the list assertions search for.
            var zl = new Zlecenie(bp, erp, erp) { Nazwa = "ZP " + ilosc, Termin = dzis, Info = "", StatusZlecenia = StatusZlecenia.Aktywne, Tryb = TrybZlecenia.Prosty, Użytkownik = uz, Stanowisko = kierownik, DataUtworzenia = dzis, DataAktualizacji = dzis,
                DataAkceptacji = dzis, DataAnulowania = dzis, MagazynyKreatora = new[] { new[] { 1 }, new[] { 1 }, new int[0] }, Pozycje = new List<PozycjaZlecenia> {
                    new PozycjaZlecenia(bp, erp, erp) { IdTw_Sub = 4, Symbol = "STOL-01", Nazwa = "Stół", Ilosc_Zlecenia = ilosc, Czas_z_reki = 1, Stanowisko = br, Hala = hala, NormaProdukcji = n } } };
            Assert.True(st.Zapisz(bp, false) && zl.Zapisz(bp, true));
            var p = new Przydział(bp, erp, erp) { Bloczki = new List<Bloczek>(), Czas_z_reki = 1, DataStartu = DateTime.Now, DodatkoweInfo = "", Ilosc = ilosc, PozycjaZlecenia = zl.Pozycje[0],
                RuchyMagazynowe = new List<RuchMagazynowy>(), Brygadzista = uz, StanowiskoPracownika = st, StatusPrzydzialu = StatusPrzydzialu.W_kolejce, TerminZP = dzis, Pomiary = new List<Pomiar>(), DataPrzydzielenia = DateTime.Now };
            // The clock starts an hour before server time, so start (t0), pause (t0 + 30 min) and
            // finalisation (t0 + 31 min) all lie in the past.
            var t0 = bp.CzasSerwera().AddHours(-1);
            // Save, start and pause must run in this order; the assignment is then finalised below
            // with the result w.
            Assert.True(p.Zapisz(bp, true) && bp.WystartujPrzydzial(out _, p.Id, false, st, pr, 1, t0) && bp.SpauzujPrzydzial(p.Id, false, t0.AddMinutes(30)));
            var w = new Wynik(bp, erp, erp) { Id_tw = 4, Ilosc = ilosc, IloscUszkodzonych = uszkodzone, Uwagi = "", DataFinalizacji = t0.AddMinutes(31), DataAkceptacji = t0, DataModyfikacji = t0, Stanowisko = st, Pracownik = pr, StacjaRobocza = sr,
                WMS_NrOryginalu = "", UwagaAutoAkceptacji = "", OdrzutyProdukcji = new List<OdrzutProdukcji>(), Palety = new List<Paleta>(), DaneKosztow = new List<DaneKosztuProdukcji>() };
            // After finalisation w carries the Id that Akceptuj and the windows open.
            Assert.True(bp.FinalizacjaPrzydzialuProdukcji(w, p.Id, t0, false, 0, false, TrybObslugiWMS.Brak));
            return w;
        }

        /// <summary>Opens a window of the program with a timer that answers its questions Yes (or OK), takes the offered
        /// warehouses, cancels on missing components and hands the window once to krok, then closes it; what krok throws is thrown here.</summary>
        void Okno<T>(Action otworz, Action<T> krok) where T : Form
        {
            // raz keeps krok to one run even though the timer keeps ticking while the window stays
            // open; blad carries an exception out of the UI callback.
            bool raz = false; Exception blad = null;
            // A Windows Forms timer ticks only while a message loop runs, such as the loop of a
            // window that otworz shows modally.
            using (var t = new Timer { Interval = 150 })
            {
                t.Tick += (s, e) =>
                {
                    // The open forms are copied first because clicking buttons and closing forms
                    // changes Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        // Message boxes are recognised by type name; the title is recorded before
                        // the click, '&' is stripped from "Yes", and First throws if there is
                        // neither Yes nor OK.
                        if (f.GetType().Name == "MessageBoxForm") { tytuly.Add(f.Text); f.Controls.OfType<Button>().First(x => x.Text.Replace("&", "") == "Yes" || x.Text == "OK").PerformClick(); }
                        (f is F_Magazyny ? Przycisk(f, "f_ok") : f is F_Braki2 ? Przycisk(f, "f_anuluj") : null)?.PerformClick();
                        // BeginInvoke defers krok until after the tick; the form is closed whether
                        // krok succeeds or throws.
                        if (f is T w && !raz) { raz = true; f.BeginInvoke(new Action(() => { try { krok(w); } catch (Exception ex) { blad = ex; } f.Close(); })); }
                    }
                };
                // The timer is started before otworz because otworz does not return while its
                // window is open.
                t.Start();
                otworz();
            }
            // Rethrown only after the timer is disposed; throw on a stored exception restarts its
            // stack trace here.
            if (blad != null) throw blad;
        }

        /// <summary>The manager's "Akceptuj" in the result's window (F_PodgladProdukcji).</summary>
        void Akceptuj(int id) => Okno<F_PodgladProdukcji>(() => F_PodgladProdukcji.PopUp(id), f => { if (Przycisk(f, "f_akceptuj").Enabled) Przycisk(f, "f_akceptuj").PerformClick(); });

        /// <summary>
        /// Reads a private instance field by name through reflection; a misspelled name gives a
        /// null FieldInfo and a NullReferenceException.
        /// </summary>
        static object Pole(object o, string n) => o.GetType().GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        static Button Przycisk(Form f, string n) => (Button)Pole(f, n);
        /// <summary>
        /// Joins each row's cells after the first with spaces, so the tests can match the order
        /// name and the PW number with Contains.
        /// </summary>
        static IEnumerable<string> Lista(Z_AkceptacjaProdukcji z, string grid) =>
            ((System.Data.DataTable)((adKontrolki.GridScheme.adGridScheme)Pole(z, grid)).GridControl.DataSource).Rows.Cast<System.Data.DataRow>().Select(r => string.Join(" ", r.ItemArray.Skip(1)));
        /// <summary>
        /// The total count of GT documents; tests compare it before and after an acceptance to
        /// prove that none were issued.
        /// </summary>
        int Dokumenty() => Convert.ToInt32(gt.Zapytanie("SELECT COUNT(*) FROM dok__Dokument").Rows[0][0]);

        [Fact]
        public void Akceptacja_wystawia_RW_skladnikow_i_PW_wyrobu_raz()
        {
            // The manager's post preselects the list's manager filter.
            var kierownik = new Stanowisko(bp, bp.BazaMagazyn, bp.BazaKadry) { Rola = Rola.Kierownik, Nazwa = "Kierownik", Aktywne = true, Uwaga = "", Użytkownik = Ustawienia.Handler.WybranyUżytkownik };
            // The manager post must be saved before the order references it.
            Assert.True(kierownik.Zapisz(bp, false));
            var w = Zarejestrowana(10, kierownik);
            var z = new Z_AkceptacjaProdukcji();
            // The control is hosted in a shown form before its lists are prepared.
            new Form { Controls = { z } }.Show();
            z.WynikiProdukcji_Przygotuj(Rola.Kierownik, Uzytkownik.DostepneModulyEmpty());
            // Before acceptance, the order appears in the list of results waiting for acceptance.
            Assert.Contains(Lista(z, "adGridScheme1"), r => r.Contains("ZP 10"));
            Akceptuj(w.Id);

            Assert.True(Wynik.Wczytaj(out Wynik a, bp, bp.BazaMagazyn, bp.BazaKadry, w.Id, false));
            Assert.Equal(StatusProdukcji.Zaakceptowane, a.StatusProdukcji);
            var rw = gt.Zapytanie("SELECT ob_Ilosc FROM dok_Pozycja WHERE ob_DokMagId = @d ORDER BY ob_TowId", new SqlParameter("@d", a.Id_Dok_RW));
            // For 10 tables the kit of 1 BLAT-01, 4 NOGA-01 and 16 WKRET-4x30 gives 10, 40 and
            // 160.
            Assert.Equal(new[] { 10m, 40m, 160m }, rw.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToDecimal(r[0])));
            // The accepted list shows the order with its PW.
            ((DevExpress.XtraTab.XtraTabControl)Pole(z, "xtraTabControl2")).SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)Pole(z, "xtraTabPage2");
            // The accepted tab's grid row holds both the order name and the PW's full number.
            Assert.Contains(Lista(z, "adGridScheme2"), r => r.Contains("ZP 10") && r.Contains(a.DokumentGTPW.NrPelny));

            // An accepted result cannot be accepted again: its window offers no "Akceptuj".
            int n = Dokumenty();
            // Akceptuj clicks only an enabled button, so an unchanged document count shows that
            // the second acceptance issued nothing.
            Akceptuj(w.Id);
            Assert.Equal(n, Dokumenty());
        }

        [Fact]
        public void Akceptacja_przerwana_na_brakach_skladnikow_wraca_do_akceptacji_bez_dokumentow()
        {
            // 100 tables need 400 NOGA-01 against 150 in stock, so the shortages window appears
            // and the timer cancels it.
            var w = Zarejestrowana(100); // 400 NOGA-01 needed
            int n = Dokumenty();
            Akceptuj(w.Id);

            Assert.True(Wynik.Wczytaj(out w, bp, bp.BazaMagazyn, bp.BazaKadry, w.Id, false));
            Assert.Equal(StatusProdukcji.Do_Akceptacji, w.StatusProdukcji);
            // A sum of 0 checks that neither the PW nor the RW id was set.
            Assert.Equal(0, w.Id_Dok_PW + w.Id_Dok_RW);
            Assert.Equal(n, Dokumenty());
        }

        [Fact]
        public void Korekta_nie_zmienia_sumy_wykonanej_a_rozbicie_dzieli_wynik()
        {
            // 10 made, 4 of them damaged; the result is accepted before it is corrected.
            var w = Zarejestrowana(10, null, 4);
            Akceptuj(w.Id);
            Assert.True(Wynik.Wczytaj(out w, bp, bp.BazaMagazyn, bp.BazaKadry, w.Id, false));
            // Switches the correction window to the mode that allows splitting.
            Ustawienia.Handler.ParametryOgolne.KorygowanieWP = UstawieniaProdukcja.KorygowanieWP.KorygowanieZrozbijaniem;
            Okno<F_KorygowanieProdukcji>(() => F_KorygowanieProdukcji.PopUp(w.Przydzial.PozycjaZlecenia), f =>
            {
                var ilosc = (adKontrolki.Layout.adPoleNumeric)Pole(f, "f_wpWykonano");
                // 8 differs from the registered total of 10, so the save is refused with the
                // message asserted below.
                ilosc.Value = 8;
                Przycisk(f, "f_zapisz").PerformClick();
                // The total is restored to 10 before splitting, so only the split changes the
                // result rows.
                ilosc.Value = 10;
                Przycisk(f, "f_rozbij").PerformClick();
                Przycisk(f, "f_zapisz").PerformClick();
            });

            // 8 of 10 is refused: the total made stays. The split halves the result, both halves accepted.
            Assert.Contains("Błędna suma ilości wykonanej", tytuly);
            var p = bp.Baza.Zapytanie("SELECT q.Ilosc, q.StatusProdukcji FROM _produkcjaGT_Przydzial p JOIN _produkcjaGT_Produkcja q ON q.Przydzial_Id = p.Id WHERE p.PozycjaZlecenia_Id = @p",
                new SqlParameter("@p", w.Przydzial.PozycjaZlecenia_Id)).Rows.Cast<System.Data.DataRow>();
            // Each row becomes its quantity and status; 10 split in two gives 5 and 5.
            Assert.Equal(new[] { "5 1", "5 1" }, p.Select(r => Convert.ToDecimal(r[0]).ToString("0") + " " + r[1]));
            // The 4 damaged are split too, not counted again.
            Assert.Equal(4m, Convert.ToDecimal(bp.Baza.Zapytanie("SELECT SUM(q.IloscUszkodzonych) FROM _produkcjaGT_Przydzial p JOIN _produkcjaGT_Produkcja q ON q.Przydzial_Id = p.Id WHERE p.PozycjaZlecenia_Id = @p",
                new SqlParameter("@p", w.Przydzial.PozycjaZlecenia_Id)).Rows[0][0]));
        }
    
        [Fact]
        public void Korekta_pokazuje_stan_maszyny_normy_z_opisem_jako_zgodny()
        {
            // The station was left by the same norm: its state text, description included, is the start state.
            var w = Zarejestrowana(7, null, 0, "A2 - szybki");
            var stany = new List<bool>();
            Okno<F_KorygowanieProdukcji>(() => F_KorygowanieProdukcji.PopUp(w.Przydzial.PozycjaZlecenia), f =>
            {
                var pasuje = (adKontrolki.Layout.adPoleCheckBox)Pole(f, "f_wpPasujeStan");
                // The first value recorded is the checkbox as the window opened it; the two
                // toggles then show that it follows its input.
                stany.Add(pasuje.Value);
                pasuje.Value = false;
                stany.Add(pasuje.Value);
                pasuje.Value = true;
                stany.Add(pasuje.Value);
            });
            Assert.Equal(new[] { true, false, true }, stany);
        }

        [Fact]
        public void Korekta_z_wyczyszczonym_pracownikiem_odmawia_zapisu()
        {
            var w = Zarejestrowana(1);
            Akceptuj(w.Id);
            Assert.True(Wynik.Wczytaj(out w, bp, bp.BazaMagazyn, bp.BazaKadry, w.Id, false));
            string pokazany = null;
            Okno<F_KorygowanieProdukcji>(() => F_KorygowanieProdukcji.PopUp(w.Przydzial.PozycjaZlecenia), f =>
            {
                var pracownik = (adKontrolki.Layout.adPoleGridLookUp)Pole(f, "f_wpPracownik");
                // The worker is cleared before the grid is read, so the grid shows the redrawn
                // row.
                pracownik.Value = null;
                // The grid has a single row; Single fails if the correction shows more or fewer.
                pokazany = ((System.Data.DataTable)((adKontrolki.GridScheme.adGridControl)Pole(f, "adGridControl1")).DataSource).Rows.Cast<System.Data.DataRow>().Single()["Pracownik"].ToString();
                Przycisk(f, "f_zapisz").PerformClick();
            });
            // The panel and the list redraw without a worker; saving asks for one.
            Assert.Equal("-", pokazany);
            Assert.Contains("Brak wybranego Pracownika", tytuly);
        }

        [Fact]
        public void Paleta_pokazuje_czas_normy_ze_stanem_maszyny_z_opisem_jako_zgodny()
        {
            var kierownik = new Stanowisko(bp, bp.BazaMagazyn, bp.BazaKadry) { Rola = Rola.Kierownik, Nazwa = "Kierownik", Aktywne = true, Uwaga = "", Użytkownik = Ustawienia.Handler.WybranyUżytkownik };
            Assert.True(kierownik.Zapisz(bp, false));
            var w = Zarejestrowana(8, kierownik, 0, "A2 - szybki");
            // An output pallet of 8 tied to the result and its assignment; the result's norm
            // carries the "A2 - szybki" state.
            var p = new Paleta(bp, bp.BazaMagazyn, bp.BazaKadry) { NumerPelny = "E 1", Status = StatusPalety.Aktywna, Rodzaj = RodzajPalety.Wyjsciowa, Id_tw = 4, Ilosc = 8, KodDostawy = "", Uwagi = "",
                DataUtworzenia = DateTime.Now, Przydzial = w.Przydzial, Produkcja = w, WagaKosztuPalety = 100, PozycjePalety = new List<PozycjaPalety>(), ZurzyciaPalety = new List<OdrzutProdukcji>() };
            Assert.True(p.Zapisz(bp));
            var kolor = System.Drawing.Color.Empty;
            // The colour is read from the norm-time field's inner control while the pallet window
            // is open.
            Okno<F_Paleta>(() => F_Paleta.PopUp(p.Id), f => kolor = ((adKontrolki.Layout.adPoleText2)Pole(f, "f_czasNormy2")).ValueControl.BackColor);
            Assert.Equal(System.Drawing.Color.LightGreen, kolor);
        }
    }
}
