/*
 * Drives the production flow on ProdukcjaFixture's shared database and checks what the
 * working-time report and register show. The first test sets up a station, a worker, a brigade and
 * a worker's position, a norm of two minutes per piece made on pallets, and an order of 8. It then
 * finishes one piece-work task through the collector calls, with a pallet of 5, and one station
 * task through C_SRpalety, whose modal windows a timer fills in, with a pallet of 3. Finally it
 * reads the report's grids. The other tests check a zero-length downtime's percentage and that the
 * time register's list loads for an analyst. All rows stay in the database shared by the class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kierownictwo.EwidencjaCzasu;
using Produkcja.Interfejs.Kierownictwo.Raporty.Raporty;
using Produkcja.Interfejs.Pracownicza;
using Produkcja.Interfejs.Pracownicza.EkranZadania;
using Produkcja.UrzadzeniaZewnetrzne;
using Xunit;
using static Produkcja.Tests.AdministracjaTests;

namespace Produkcja.Tests
{
    /// <summary>
    /// Output pallets of a norm made on pallets, from the collector and from the station's pallet window, and the
    /// working-time report that counts each worker's output from their items; the working-time register's list.
    /// </summary>
    public class PaletyCzasPracyTests : IClassFixture<ProdukcjaFixture>
    {
        /// <summary>
        /// A single fixture serves every test of the class, so its database and Kierownik are
        /// shared.
        /// </summary>
        readonly ProdukcjaFixture p;
        public PaletyCzasPracyTests(ProdukcjaFixture p) { this.p = p; }

        [Fact]
        public void Zestawienie_czasu_pracy_liczy_palety_z_kolektora_i_stacji()
        {
            var bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
            // The ERP managers and today's date that every entity constructor and date field below
            // uses.
            var (m, k, d) = (bp.BazaMagazyn, bp.BazaKadry, DateTime.Today);
            var stacja = new StacjaRobocza(bp, m, k) { Nazwa = "Hala 1", Opis = "", Hostname = "", DrukarkaEtykiet = "", DrukarkaWydrukow = "" };
            var pr = new Pracownik(bp, m, k) { Imie = "Jan", Nazwisko = "Nowak", Identyfikator = "JN", PIN = "2222", PESEL = "", Aktywny = true, Haslo_Sub = "", RFID = "", Uwaga = "" };
            // The brigade position is tied to the fixture's manager user.
            var br = new Stanowisko(bp, m, k) { Rola = Rola.Brygadzista, Nazwa = "Brygada", Aktywne = true, Uwaga = "", Użytkownik = p.Kierownik };
            // Station, worker and brigade are saved first, because the worker's position below
            // refers to the brigade as its parent and to the worker.
            Assert.True(stacja.Zapisz(bp, true) && pr.Zapisz(bp, true) && br.Zapisz(bp, false));
            var st = new Stanowisko(bp, m, k) { Rola = Rola.Pracownik, Nazwa = "Piła", Aktywne = true, Uwaga = "", Ojciec = br, Pracownik10 = pr };
            // Two minutes a piece.
            var norma = new NormaProdukcji(bp, m, k) { Id_Tw = 4, Symbol = "STOL-01", Nazwa = "Stół", DataUtworzenia = d, DataDeaktywacji = d, Aktualna = true, Aktywna = true,
                WariantNumer = 1, WariantNazwa = "", Użytkownik = p.Kierownik, StanMaszyny = "", ParametrPomiaru = "", KorygowanieSkladnikow = RodzajKorygowania.ProdukcjaPaletami,
                PozycjeNormy = new List<PozycjaNormy> { new PozycjaNormy(bp, m, k) { Id_Tw = 4, Numer = 1, Opis = "Cięcie", Czas = 2, Symbol = "STOL-01" } } };
            Assert.True(st.Zapisz(bp, false) && norma.Zapisz(bp, true));
            // An order of 8 pieces whose single line uses the norm above.
            var zl = new Zlecenie(bp, m, k) { Nazwa = "ZP 4/2026", Termin = d, Info = "", StatusZlecenia = StatusZlecenia.Aktywne, Tryb = TrybZlecenia.Prosty, Użytkownik = p.Kierownik,
                DataUtworzenia = d, DataAktualizacji = d, DataAkceptacji = d, DataAnulowania = d, MagazynyKreatora = new[] { new[] { 1 }, new[] { 1 }, new int[0] },
                Pozycje = new List<PozycjaZlecenia> { new PozycjaZlecenia(bp, m, k) { IdTw_Sub = 4, Symbol = "STOL-01", Nazwa = "Stół", Ilosc_Zlecenia = 8, NormaProdukcji = norma } } };
            Assert.True(zl.Zapisz(bp, true));
            // Builds and saves a task on the order's line: piece-work tasks get 5 pieces and
            // others get 3, matching the pallets added to them later.
            Func<bool, StatusPrzydzialu, Przydział> zadanie = (akord, status) =>
            {
                var z = new Przydział(bp, m, k) { Akordowy = akord, StatusPrzydzialu = status, Ilosc = akord ? 5 : 3, PozycjaZlecenia = zl.Pozycje[0], StanowiskoPracownika = st,
                    NormaProdukcji = norma, Bloczki = new List<Bloczek>(), RuchyMagazynowe = new List<RuchMagazynowy>(), Pomiary = new List<Pomiar>(), DodatkoweInfo = "",
                    DataStartu = DateTime.Now, TerminZP = d, DataPrzydzielenia = DateTime.Now };
                Assert.True(z.Zapisz(bp, true));
                return z;
            };

            // The collector: a piece-work task, a pallet of 5, finished.
            int akordowe = zadanie(true, StatusPrzydzialu.Akord_W_kolejce).Id;
            // Collector sequence: start the task, add an output pallet of 5 on the station for the
            // norm, then finish; each step hands its error to the next through err.
            Assert.True(Kolektory3.Kolektory3_WystartujPrzydzial(bp, akordowe, pr.Id, st.Id, out string err), err);
            Assert.True(Kolektory3.Kolektory3_DodajPaleteNaWyjsciu(bp, akordowe, pr.Id, st.Id, stacja.Id, norma.Id, 5, "", 0, "", out err, out _), err);
            Assert.True(Kolektory3.Kolektory3_ZakonczPrzydzial(bp, akordowe, pr.Id, st.Id, "", out err), err);

            // The station: a task started, a pallet of 3 added on its screen (quantity window, then the pallet's
            // save, its tab of custom fields shown for a field visible everywhere), paused after 20 minutes and
            // finished as the finishing window saves its result.
            var definicja = new PolaWlasne(bp, m, k) { TypObiektu = TypObiektuEncji.Paleta };
            // The first custom field of the pallet definition is made an active text field, so
            // that the pallet window has a custom field to show on its tab.
            var partia = definicja.Pola[0]; partia.Aktywne = true; partia.Nazwa = "Partia"; partia.Opis = ""; partia.Rodzaj = RodzajPola.Tekst;
            Assert.True(definicja.Zapisz(bp, true));
            // Called after every change to the definition, both here and after it is switched off
            // again below.
            Ustawienia.Handler.ParametryBibliotekiPlikow.ZapomnijPolaWlasneTypu(TypObiektuEncji.Paleta);
            // Stays null unless the pallet window appears; Assert.True on a null bool? fails, so
            // the later check also proves the window opened.
            bool? polaPalety = null;
            // The task starts 30 minutes before server time and is paused 20 minutes later, so its
            // duration is exactly 00:20:00.
            var t0 = bp.CzasSerwera().AddMinutes(-30);
            int stacyjne = zadanie(false, StatusPrzydzialu.W_kolejce).Id;
            Assert.True(bp.WystartujPrzydzial(out _, stacyjne, false, st, pr, 1, t0));
            // Reloaded so that C_SRpalety gets the started task.
            Assert.True(Przydział.Wczytaj(out Przydział s, bp, m, k, stacyjne, false));
            using (var c = new C_SRpalety())
            using (var t = new Timer { Interval = 250 })
            {
                c.PokazPrzydzial(st, s, stacja, pr);
                // The click below opens modal windows, so this timer drives them from their
                // message loop: the quantity window gets 3 and OK, then the pallet window has its
                // tab's visibility noted and is saved. BeginInvoke runs each call on the form's
                // own queue instead of inside the Tick handler.
                t.Tick += (o, e) =>
                {
                    var ile = Application.OpenForms.OfType<F_IloscPalety>().FirstOrDefault(x => x.Visible);
                    var okno = Application.OpenForms.OfType<F_DodajPaleteWyjscia>().FirstOrDefault(x => x.Visible);
                    if (ile != null) { Wartosc(ile, "f_ilosc", 3m); ile.BeginInvoke((Action)(() => typeof(F_IloscPalety).GetMethod("OK", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ile, null))); }
                    else if (okno != null) okno.BeginInvoke((Action)(() =>
                    {
                        polaPalety = ((DevExpress.XtraTab.XtraTabPage)Pole(okno, "xtraTabPage2")).PageVisible;
                        typeof(F_DodajPaleteWyjscia).GetMethod("Zapisz", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, null);
                    }));
                };
                t.Start();
                // Komunikaty also closes any message box the click opens while the timer is
                // running.
                ProdukcjaFixture.Komunikaty(() => Klik(c, "f_dodaj_Click"));
            }
            // The pallet field is switched off again, so the shared database no longer has an
            // active pallet field.
            partia.Aktywne = false;
            Assert.True(definicja.Zapisz(bp, true));
            Ustawienia.Handler.ParametryBibliotekiPlikow.ZapomnijPolaWlasneTypu(TypObiektuEncji.Paleta);
            Assert.True(polaPalety);
            Assert.True(bp.SpauzujPrzydzial(stacyjne, false, t0.AddMinutes(20)));
            // Reloaded after the pause to get the pallet that the window saved.
            Assert.True(Przydział.Wczytaj(out s, bp, m, k, stacyjne, true));
            // The station's result: 3 pieces on the task's own pallets, waiting for acceptance.
            var wynik = new adBazaProdukcja.Encje.Produkcja(bp, m, k) { Id_tw = 4, Ilosc = 3, Uwagi = "", DataFinalizacji = bp.CzasSerwera(), DataAkceptacji = d, DataModyfikacji = d,
                StatusProdukcji = StatusProdukcji.Do_Akceptacji, Stanowisko = st, Pracownik = pr, Brygadzista = p.Kierownik, WMS_NrOryginalu = "", UwagaAutoAkceptacji = "",
                OdrzutyProdukcji = new List<OdrzutProdukcji>(), Palety = s.Palety.ToList(), DaneKosztow = new List<DaneKosztuProdukcji>() };
            Assert.True(bp.FinalizacjaPrzydzialuProdukcji(wynik, stacyjne, s.DataStartu, false, 0, false, TrybObslugiWMS.Brak));

            // The manager's report: each pallet is the worker's output with its time by the norm.
            using (var r = new R_ZestawienieCzasuPracyPracownika())
            {
                // Turns each grid row into "quantity duration norm-time", with the quantity shown
                // without decimals, and joins the rows with "; ".
                Func<string, string> wiersze = pole => string.Join("; ", ((DataTable)((DevExpress.XtraGrid.GridControl)Pole(r, pole)).DataSource).Rows.Cast<DataRow>()
                    .Select(w => $"{w["Ilość wykonana"]:0} {w["Czas trwania"]} {w["Czas wg. normy"]}"));
                // Station task: 3 pieces, 20 minutes worked, and a norm time of 3 × 2 = 6 minutes.
                Assert.Equal("3 00:20:00 00:06:00", wiersze("f_normowane"));
                // Piece-work task: 5 pieces with a norm time of 5 × 2 = 10 minutes; its duration
                // depends on how long the collector calls took, so only the ends of the text are
                // checked.
                Assert.StartsWith("5 ", wiersze("f_normowaneAkordowe"));
                Assert.EndsWith(" 00:10:00", wiersze("f_normowaneAkordowe"));
                // The label shows the piece-work norm total of 10 minutes in an h:mm:ss form with
                // no leading zero.
                Assert.Equal("0:10:00", ((Label)Pole(r, "f_pod_norA")).Text);
            }

            // Pallets of goods no longer in the ERP are listed without the goods' name.
            bp.Baza.Zapytanie("UPDATE _produkcjaGT_Paleta SET Id_tw = 999", new System.Data.SqlClient.SqlParameter[0]);
            // Each grid must still have a single row, with "-" in place of the task's name.
            using (var r = new R_ZestawienieCzasuPracyPracownika())
                foreach (var pole in new[] { "f_normowane", "f_normowaneAkordowe" })
                    Assert.Equal("-", ((DataTable)((DevExpress.XtraGrid.GridControl)Pole(r, pole)).DataSource).Rows.Cast<DataRow>().Single()["Przydział"]);
        }

        [Fact]
        public void Zestawienie_postojow_bez_czasu_trwania_pokazuje_zero_procent()
        {
            var bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
            var (m, k, t) = (bp.BazaMagazyn, bp.BazaKadry, bp.CzasSerwera());
            var pr = new Pracownik(bp, m, k) { Imie = "Anna", Nazwisko = "Lis", Identyfikator = "AL", PIN = "3333", PESEL = "", Aktywny = true, Haslo_Sub = "", RFID = "", Uwaga = "" };
            var w = new Wymówka(bp) { Nazwa = "Awaria", Opis = "", Grupa = "Maszyny", Aktywna = true };
            Assert.True(pr.Zapisz(bp, true) && w.Zapisz(bp));
            // The period's only downtime ends the moment it starts.
            Assert.True(new Przerwa(bp, m, k) { Pracownik = pr, DataOd = t, DataDo = t, Wymówka = w, DataEdycji = t, UwagaPracownika = "", NotatkaPracownika = "", UwagaKierownika = "" }.Zapisz(bp));
            // The downtime share is expected to be exactly 0.
            using (var r = new R_ZestawienieCzasuPracyPracownika())
                Assert.Equal(0m, ((DataTable)((DevExpress.XtraGrid.GridControl)Pole(r, "f_zestawienie")).DataSource).Rows.Cast<DataRow>().Single()["% czasów postoju"]);
        }

        [Fact]
        public void Ewidencja_czasu_pracy_otwarta_przez_analityka_laduje_liste()
        {
            // The register control is prepared with the manager as the current user.
            Ustawienia.Handler.UstawUzytkownika(p.Kierownik);
            var z = new Z_EwidencjaCzasu();
            var f = new Form { Controls = { z } };
            f.Show();
            // An analyst has no employees of their own: the list loads with the employee filter's fixed options.
            z.EwidenczjaCzasu_Przygotuj(Rola.Analityk, Uzytkownik.DostepneModulyEmpty());
            var siatka = (adKontrolki.GridScheme.adGridScheme)Pole(z, "adGridScheme1");
            // A set data source shows that the list loaded.
            Assert.NotNull(siatka.GridControl.DataSource);
            f.Close();
        }
    }
}
