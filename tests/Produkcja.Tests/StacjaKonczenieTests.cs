using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adLicencja;
using DevExpress.XtraEditors;
using Produkcja.Interfejs.Pracownicza;
using Produkcja.Interfejs.Pracownicza.EkranZadania;
using Xunit;
using static Produkcja.Tests.AdministracjaTests;

namespace Produkcja.Tests
{
    /// <summary>
    /// The worker station (012 Interfejs/Pracownicza) by its own windows: finishing a task with the label switch and
    /// the notes, and the ad-hoc task tile, which follows the ad-hoc order period.
    /// </summary>
    public class StacjaKonczenieTests : IClassFixture<ProdukcjaFixture>
    {
        const BindingFlags F = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        readonly BazaProdukcji bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
        readonly tordeTo.IBazaERP gt;
        readonly Uzytkownik k;
        readonly Stanowisko st;
        readonly NormaProdukcji norma;
        readonly Zlecenie zl;
        readonly string plik = Path.GetTempFileName();

        /// <summary>A manager's post, a brigade, a worker's post, a norm, an order, and the workstation with its label printer.</summary>
        public StacjaKonczenieTests(ProdukcjaFixture f)
        {
            gt = bp.BazaMagazyn; k = f.Kierownik; var d = DateTime.Today;
            var hala = new Hala(bp, gt, gt) { Nazwa = "Hala", Symbol = "HK", MagazynWejscia_Id = 1, MagazynWProdukcji_Id = 1, MagazynWyjscia_Id = 1, Aktywna = true };
            var kier = new Stanowisko(bp, gt, gt) { Rola = Rola.Kierownik, Nazwa = "K", Aktywne = true, Uwaga = "", Użytkownik = k };
            Lokalizacja.Wczytaj(out Lokalizacja lok, bp, gt, gt, 1, false); hala.Lokalizacja = lok;
            Assert.True(hala.Zapisz(bp, false) && kier.Zapisz(bp, false));
            var br = new Stanowisko(bp, gt, gt) { Rola = Rola.Brygadzista, Nazwa = "B", Aktywne = true, Uwaga = "", Ojciec = kier, Hala = hala, Użytkownik = k };
            var pr = new Pracownik(bp, gt, gt) { Imie = "Jan", Nazwisko = "Kos", Identyfikator = "JK", PIN = "4444", PESEL = "", Aktywny = true, Haslo_Sub = "", RFID = "", Uwaga = "" };
            Assert.True(br.Zapisz(bp, false) && pr.Zapisz(bp, true));
            st = new Stanowisko(bp, gt, gt) { Rola = Rola.Pracownik, Nazwa = "Frezarka", Aktywne = true, Uwaga = "", Ojciec = br, Pracownik10 = pr, RejestracjaFaktow = RejestracjaFaktowStanowiska.Domyslnie };
            norma = new NormaProdukcji(bp, gt, gt) { Id_Tw = 4, Symbol = "STOL-01", Nazwa = "Stół", Aktualna = true, Aktywna = true, DataUtworzenia = d, DataDeaktywacji = d,
                WariantNumer = 1, WariantNazwa = "", Użytkownik = k, StanMaszyny = "", ParametrPomiaru = "", KorygowanieSkladnikow = RodzajKorygowania.ProdukcjaPaletami, RejestracjaFaktow = RejestracjaFaktow.BezOgraniczen, PozycjeNormy = new List<PozycjaNormy>() };
            Assert.True(st.Zapisz(bp, false) && norma.Zapisz(bp, true));
            zl = new Zlecenie(bp, gt, gt) { Nazwa = "ZP 4/2026", Info = "", Termin = d, StatusZlecenia = StatusZlecenia.Aktywne, Tryb = TrybZlecenia.Prosty, Użytkownik = k, Stanowisko = kier,
                DataUtworzenia = d, DataAktualizacji = d, DataAkceptacji = d, DataAnulowania = d, MagazynyKreatora = new[] { new[] { 1 }, new[] { 1 }, new int[0] },
                Pozycje = new List<PozycjaZlecenia> { new PozycjaZlecenia(bp, gt, gt) { IdTw_Sub = 4, Symbol = "STOL-01", Nazwa = "Stół", Ilosc_Zlecenia = 20, NormaProdukcji = norma, Hala = hala } } };
            Assert.True(zl.Zapisz(bp, true));
            var stacja = new StacjaRobocza(bp, gt, gt) { Nazwa = "Stacja hali", Opis = "", Hostname = "", DrukarkaEtykiet = plik, DrukarkaWydrukow = "" };
            Assert.True(stacja.Zapisz(bp, true) && Ustawienia.Handler.WczytajStacje(stacja.Id));
        }

        static object Pole(object o, string n) => o.GetType().GetField(n, F).GetValue(o);

        /// <summary>Presses a tile as a tap does.</summary>
        static void Dotknij(TileItem t) => typeof(TileControl).GetMethod("RaiseItemClick", F).Invoke(t.Control, new object[] { t });

        /// <summary>Runs the action with a timer that answers each message box "yes" (noting its title) and runs the step
        /// given for a window's type once, when that window shows.</summary>
        static List<string> Obsluz(Action akcja, params (Type okno, Action<Form> krok)[] kroki)
        {
            var komunikaty = new List<string>();
            var czekajace = kroki.ToList();
            using (var t = new Timer { Interval = 250 })
            {
                t.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is F_Drukowanie)).ToArray())
                    {
                        if (f is adKontrolki.adMsgBox m) { komunikaty.Add(m.Text); m.DialogResult = DialogResult.Yes; return; }
                        var k = czekajace.FirstOrDefault(x => x.okno == f.GetType());
                        if (k.krok != null) { czekajace.Remove(k); f.BeginInvoke(new Action(() => k.krok(f))); return; }
                    }
                };
                t.Start();
                akcja();
            }
            return komunikaty;
        }

        [Fact]
        public void Konczenie_oferuje_przelacznik_etykiety_wg_ustawienia_i_drukuje_tylko_zaznaczona()
        {
            var bib = Ustawienia.Handler.ParametryBibliotekiPlikow;
            Assert.True(WzorWydruku.Wczytaj_Wszystkie(out WzorWydruku[] wzory, bp, gt, gt));
            bib.WzorEtykietyWP = wzory.First(w => w.Rodzaj == RodzajWzoruWydruku.ZEBRA);
            bib.AutoZamykanieOkienkaDrukowania = 1;
            Ustawienia.Handler.UstawLicencje(RodzajPosiadanejLicencji.ModulAdBibliotekaPlikow, true);
            Ustawienia.Handler.UstawLicencje(RodzajPosiadanejLicencji.Etykiety_WP, true);
            // A print window still open after half a minute (a failed print waits for the worker) is closed.
            using (new System.Threading.Timer(_ => { foreach (var d in Application.OpenForms.OfType<F_Drukowanie>().ToArray()) d.BeginInvoke(new Action(d.Close)); }, null, 30000, 30000))
                try
                {
                    // "No by default": the worker ticks the switch; "yes by default": the worker unticks it.
                    foreach (var (ustawienie, drukuj) in new[] { (UstawieniaProdukcja.DrukowanieEtykiet.DomyslnieNie, true), (UstawieniaProdukcja.DrukowanieEtykiet.DomyslnieTak, false) })
                    {
                        bib.DrukowanieEtykietWP = ustawienie;
                        var p = new Przydział(bp, gt, gt) { Brygadzista = k, DataStartu = DateTime.Now, Ilosc = 5, PozycjaZlecenia = zl.Pozycje[0], StanowiskoPracownika = st, StatusPrzydzialu = StatusPrzydzialu.W_kolejce,
                            NumerPorzadkowy = 1, TerminZP = zl.Termin, DataPrzydzielenia = DateTime.Now, Bloczki = new List<Bloczek>(), RuchyMagazynowe = new List<RuchMagazynowy>(), Pomiary = new List<Pomiar>(), DodatkoweInfo = "", NormaProdukcji = norma };
                        var t0 = bp.CzasSerwera().AddHours(-1);
                        Assert.True(p.Zapisz(bp, true) && bp.WystartujPrzydzial(out _, p.Id, false, st, st.Pracownik, 1, t0) && bp.SpauzujPrzydzial(p.Id, false, t0.AddMinutes(30)));
                        File.WriteAllText(plik, "");
                        bool? zaznaczony = null, uwagi = null;
                        DialogResult wynik = DialogResult.None;
                        Obsluz(() => wynik = F_KonczenieProdukcji.PopUP(4, 5, st, p.Id, new Size(1280, 900), st.Pracownik), (typeof(F_KonczenieProdukcji), f =>
                        {
                            var przelacznik = (CheckButton)Pole(f, "f_drukEtykiety");
                            zaznaczony = przelacznik.Visible ? przelacznik.Checked : (bool?)null;
                            var pole = (Control)Pole(f, "f_uwagi");
                            uwagi = pole.Visible;
                            pole.Text = "krawędź do poprawy";
                            if (przelacznik.Checked != drukuj) przelacznik.PerformClick();
                            Dotknij((TileItem)Pole(f, "f_ok"));
                        }));
                        Assert.Equal(DialogResult.OK, wynik);
                        Assert.Equal(!drukuj, zaznaczony);
                        Assert.True(uwagi);
                        Assert.True(Przydział.Wczytaj(out Przydział z, bp, gt, gt, p.Id, true));
                        Assert.Equal("krawędź do poprawy", z.Produkcja.Uwagi);
                        Assert.Equal(drukuj, File.ReadAllText(plik).Contains("STOL-01"));
                    }
                }
                finally
                {
                    Ustawienia.Handler.UstawLicencje(RodzajPosiadanejLicencji.ModulAdBibliotekaPlikow, false);
                    Ustawienia.Handler.UstawLicencje(RodzajPosiadanejLicencji.Etykiety_WP, false);
                    File.Delete(plik);
                }
        }

        [Fact]
        public void Kafelek_zadania_doraznego_tylko_przy_okresowosci_ZPc_i_dodaje_zadanie()
        {
            var licencja = Ustawienia.Handler.LicencjaProgramu;
            var rodzaj = licencja.Rodzaj;
            bool technolog = Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Technolog];
            Func<C_Pracownik> stanowisko = () => { var c = new C_Pracownik { Stanowisko = st, pracownik = st.Pracownik }; c.UstawWszystko(); return c; };
            Func<C_Pracownik, TileItem> kafelek = c => (TileItem)Pole(Pole(c, "c_SRprzydzialy1"), "f_faktow");
            try
            {
                // Under the fixture's licence kind the period reads as off, whatever is stored.
                using (var c = stanowisko()) Assert.False(kafelek(c).Visible);
                licencja.Rodzaj = RodzajPosiadanejLicencji.Terminowa;
                Ustawienia.Handler.UstawLicencje(RodzajPosiadanejLicencji.Technolog, true);
                Ustawienia.Handler.ParametryTechnolog.OkresowoscZPc = UstawieniaProdukcja.OkresowoscZPc.Wylaczone;
                using (var c = stanowisko()) Assert.False(kafelek(c).Visible);

                Ustawienia.Handler.ParametryTechnolog.OkresowoscZPc = UstawieniaProdukcja.OkresowoscZPc.Miesiac;
                using (var c = stanowisko())
                {
                    var faktow = kafelek(c);
                    Assert.True(faktow.Visible);
                    // The worker picks the norm's product, sets two pieces and adds the task.
                    var komunikaty = Obsluz(() => Dotknij(faktow),
                        (typeof(F_Wybor), f => Dotknij(((TileGroup)Pole(f, "f_grupa")).Items.First(i => ((NormaProdukcji)i.Tag).Id == norma.Id))),
                        (typeof(F_DodajZadanie), f => { Wartosc(f, "f_ilosc", 2m); Dotknij((TileItem)Pole(f, "f_ok")); }));
                    Assert.Equal(new[] { "Dodawanie zadania" }, komunikaty);
                    Assert.True(Przydział.Wczytaj_WgStanowiskoPracownikaAktywne(out Przydział[] zadania, bp, gt, gt, st.Id, null));
                    var zadanie = Assert.Single(zadania);
                    Assert.Equal(2, zadanie.Ilosc);
                    Assert.Equal(norma.Id, zadanie.NormaProdukcji.Id);
                }
            }
            finally
            {
                Ustawienia.Handler.ParametryTechnolog.OkresowoscZPc = UstawieniaProdukcja.OkresowoscZPc.Wylaczone;
                licencja.Rodzaj = rodzaj;
                Ustawienia.Handler.UstawLicencje(RodzajPosiadanejLicencji.Technolog, technolog);
            }
        }
    }
}
