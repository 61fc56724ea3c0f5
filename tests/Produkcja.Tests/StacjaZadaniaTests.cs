/*
 * Drives the worker station's task screen (its controls and modal windows) against the database
 * held by ProdukcjaFixture. xUnit builds the class anew for each test, so the constructor adds a
 * new hall, manager, brigade and worker posts, norm and 20-piece order every time, and the queue
 * on st starts empty. Zadanie queues 5-piece assignments on st. Kafelki and Lista read which tiles
 * a task gets. Dotknij presses tiles, and Obsluz runs modal windows under a WinForms timer that
 * answers message boxes and runs a scripted step once per window type. Tests that change licences
 * or settings on the shared Ustawienia.Handler put them back in finally blocks.
 */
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
using Produkcja.Interfejs.Pracownicza.PolaWlasneDotykowe;
using Produkcja.UrzadzeniaZewnetrzne;
using Xunit;

namespace Produkcja.Tests
{
    /// <summary>
    /// The worker station's task screen (Produkcja, Interfejs/Pracownicza): the tiles a task's state offers, the place in the
    /// queue, the ad-hoc task and its tile, which follows the ad-hoc order period, the measurement card, the label a collector
    /// orders for a workstation, finishing a task with the label switch and the notes, and the custom fields asked for when a block ends.
    /// </summary>
    public class StacjaZadaniaTests : IClassFixture<ProdukcjaFixture>
    {
        /// <summary>
        /// These are the binding flags for every reflective read of a form's private fields and
        /// methods.
        /// </summary>
        const BindingFlags F = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        readonly BazaProdukcji bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
        readonly tordeTo.IBazaERP gt;
        readonly Uzytkownik k;
        readonly Stanowisko st;
        readonly NormaProdukcji norma;
        readonly Zlecenie zl;

        /// <summary>A manager's post, a brigade in a hall, a worker's post that registers production, a norm and an order.</summary>
        public StacjaZadaniaTests(ProdukcjaFixture f)
        {
            // gt is the database's warehouse side; it is passed as both ERP arguments of every
            // entity built here.
            gt = bp.BazaMagazyn; k = f.Kierownik; var d = DateTime.Today;
            var hala = new Hala(bp, gt, gt) { Nazwa = "Hala", Symbol = "HZ", MagazynWejscia_Id = 1, MagazynWProdukcji_Id = 1, MagazynWyjscia_Id = 1, Aktywna = true };
            var kier = new Stanowisko(bp, gt, gt) { Rola = Rola.Kierownik, Nazwa = "K", Aktywne = true, Uwaga = "", Użytkownik = k };
            // Location 1 is loaded without checking the result and set on the hall before the hall
            // is saved.
            Lokalizacja.Wczytaj(out Lokalizacja lok, bp, gt, gt, 1, false); hala.Lokalizacja = lok;
            Assert.True(hala.Zapisz(bp, false), "hala"); Assert.True(kier.Zapisz(bp, false), "kier");
            var br = new Stanowisko(bp, gt, gt) { Rola = Rola.Brygadzista, Nazwa = "B", Aktywne = true, Uwaga = "", Ojciec = kier, Hala = hala, Użytkownik = k };
            var pr = new Pracownik(bp, gt, gt) { Imie = "Ewa", Nazwisko = "Lis", Identyfikator = "EL", PIN = "3333", PESEL = "", Aktywny = true, Haslo_Sub = "", RFID = "", Uwaga = "" };
            Assert.True(br.Zapisz(bp, false), "br"); Assert.True(pr.Zapisz(bp, true), "pr");
            // The worker post holds the worker and registers production by the default rule, which
            // the ad-hoc task tests depend on.
            st = new Stanowisko(bp, gt, gt) { Rola = Rola.Pracownik, Nazwa = "Tokarka", Aktywne = true, Uwaga = "", Ojciec = br, Pracownik10 = pr, RejestracjaFaktow = RejestracjaFaktowStanowiska.Domyslnie };
            // The norm registers production without limits and is used by every assignment Zadanie
            // makes.
            norma = new NormaProdukcji(bp, gt, gt) { Id_Tw = 4, Symbol = "STOL-01", Nazwa = "Stół", Aktualna = true, Aktywna = true, DataUtworzenia = d, DataDeaktywacji = d,
                WariantNumer = 1, WariantNazwa = "", Użytkownik = k, StanMaszyny = "", ParametrPomiaru = "", KorygowanieSkladnikow = RodzajKorygowania.ProdukcjaPaletami, RejestracjaFaktow = RejestracjaFaktow.BezOgraniczen, PozycjeNormy = new List<PozycjaNormy>() };
            Assert.True(st.Zapisz(bp, false), "st"); Assert.True(norma.Zapisz(bp, true), "norma");
            zl = new Zlecenie(bp, gt, gt) { Nazwa = "ZP 3/2026", Info = "", Termin = d, StatusZlecenia = StatusZlecenia.Aktywne, Tryb = TrybZlecenia.Prosty, Użytkownik = k, Stanowisko = kier,
                DataUtworzenia = d, DataAktualizacji = d, DataAkceptacji = d, DataAnulowania = d, MagazynyKreatora = new[] { new[] { 1 }, new[] { 1 }, new int[0] },
                Pozycje = new List<PozycjaZlecenia> { new PozycjaZlecenia(bp, gt, gt) { IdTw_Sub = 4, Symbol = "STOL-01", Nazwa = "Stół", Ilosc_Zlecenia = 20, NormaProdukcji = norma, Hala = hala } } };
            Assert.True(zl.Zapisz(bp, true), "zl");
            // The Uwalnianie licence is switched on for every test and is not switched off
            // anywhere in this class.
            Ustawienia.Handler.UstawLicencje(RodzajPosiadanejLicencji.Uwalnianie, true);
        }

        /// <summary>
        /// numer becomes the assignment's order number (NumerPorzadkowy), and akordowy marks a
        /// piece-work task. Every call saves a new 5-piece task on st.
        /// </summary>
        Przydział Zadanie(StatusPrzydzialu status, int numer, bool akordowy = false)
        {
            var p = new Przydział(bp, gt, gt) { Brygadzista = k, DataStartu = DateTime.Now, Ilosc = 5, PozycjaZlecenia = zl.Pozycje[0], StanowiskoPracownika = st, StatusPrzydzialu = status,
                Akordowy = akordowy, NumerPorzadkowy = numer, TerminZP = zl.Termin, DataPrzydzielenia = DateTime.Now, Bloczki = new List<Bloczek>(), RuchyMagazynowe = new List<RuchMagazynowy>(),
                Pomiary = new List<Pomiar>(), DodatkoweInfo = "", NormaProdukcji = norma };
            Assert.True(p.Zapisz(bp, true), "p");
            return p;
        }

        /// <summary>The tiles C_SRprzyciski shows for the task as the station's list loaded it.</summary>
        static string Kafelki(C_SRprzyciski c, Stanowisko st, Przydział p)
        {
            // The same control is reused between calls, so hiding everything first leaves visible
            // only what PokazPrzyciski turns on for this task.
            c.UkryjWszystkie();
            c.PokazPrzyciski(st, p);
            var kafelki = new[] { ("start", c.TileStart), ("pauza", c.TilePauza), ("zakoncz", c.TileStop), ("anuluj", c.TileAnulujStart), ("uwolnij", c.TileUwolnij) };
            // The names come out in a fixed order (start, pauza, zakoncz, anuluj, uwolnij) and
            // only for visible tiles. For example, a paused task gives "start,zakoncz,anuluj".
            return string.Join(",", kafelki.Where(x => x.Item2.Visible).Select(x => x.Item1));
        }

        /// <summary>
        /// The tests take tasks from this reloaded list rather than from Zadanie's objects, because
        /// the list sets values such as NumerWkolejce.
        /// </summary>
        Przydział[] Lista(C_SRprzydzialy lista, Przydział wybrany = null) => lista.OdświeżListęPrzydziałów(st, wybrany, out _);

        [Fact]
        public void Kafelki_zadania_odpowiadaja_jego_stanowi()
        {
            // Under this licence the station lets a worker skip no task in the queue (a limit of 1).
            Ustawienia.Handler.ParametryOgolne.OpcjaAnulowaniaStartuPrzydzialuKolejkowego = true;
            Ustawienia.Handler.ParametryOgolne.OpcjaAnulowaniaStartuPrzydzialuAkordowego = true;
            Ustawienia.Handler.ParametryOgolne.PrzyciskStopNaAkordach = false;
            // A task still being prepared offers only "uwolnij", while the queued piece-work task
            // offers only "start".
            var zadanie = Zadanie(StatusPrzydzialu.DoPrzygotowania, 1);
            var akord = Zadanie(StatusPrzydzialu.Akord_W_kolejce, 2, true);
            var t0 = bp.CzasSerwera().AddHours(-1);
            using (var lista = new C_SRprzydzialy { stanowisko = st })
            using (var c = new C_SRprzyciski())
            {
                lista.UstawWszystko();
                Func<Przydział, string> kafelki = p => Kafelki(c, st, Lista(lista, p).Single(x => x.Id == p.Id));
                Assert.Equal("uwolnij", kafelki(zadanie));
                Assert.Equal("start", kafelki(akord));

                // Prepared: start only.
                zadanie.StatusPrzydzialu = StatusPrzydzialu.W_kolejce;
                // Only the status is written back, moving the task into the queue.
                Assert.True(zadanie.ZapiszTylkoStatusAkordowy(bp));
                Assert.Equal("start", kafelki(zadanie));

                // Started: finish or pause.
                Assert.True(bp.WystartujPrzydzial(out _, zadanie.Id, false, st, st.Pracownik, 1, t0));
                Assert.Equal("pauza,zakoncz", kafelki(zadanie));

                // Paused: resume, finish, or cancel the start.
                Assert.True(bp.SpauzujPrzydzial(zadanie.Id, false, t0.AddMinutes(10)));
                Assert.Equal("start,zakoncz,anuluj", kafelki(zadanie));

                // The second argument is true for the piece-work task. Once started, it shows
                // "zakoncz,anuluj" and no pause tile.
                Assert.True(bp.WystartujPrzydzial(out _, akord.Id, true, st, st.Pracownik, 1, t0.AddMinutes(20)));
                Assert.Equal("zakoncz,anuluj", kafelki(akord));
            }
        }

        [Fact]
        public void Zadanie_poza_kolejnoscia_czeka_na_uwolnienie()
        {
            // The two queued tasks have order numbers 1 and 2.
            var pierwsze = Zadanie(StatusPrzydzialu.W_kolejce, 1);
            var drugie = Zadanie(StatusPrzydzialu.W_kolejce, 2);
            using (var lista = new C_SRprzydzialy { stanowisko = st })
            using (var c = new C_SRprzyciski())
            {
                lista.UstawWszystko();
                var zadania = Lista(lista);
                // The list numbers the queue from 0, so the first task has none before it and the
                // second has one.
                Assert.Equal(new[] { 0, 1 }, zadania.Select(p => p.NumerWkolejce));
                Assert.Equal("start", Kafelki(c, st, zadania[0]));
                Assert.Equal("uwolnij", Kafelki(c, st, zadania[1]));
            }
            // The database refuses the same start out of order.
            Assert.False(bp.WystartujPrzydzial(out _, drugie.Id, false, st, st.Pracownik, 1, bp.CzasSerwera()));
        }

        [Fact]
        public void Rejestracja_produkcji_dodaje_zadanie_rodzaju_listy()
        {
            using (var lista = new C_SRprzydzialy { stanowisko = st })
            {
                lista.UstawWszystko();
                // The ad-hoc tile's Tag holds the piece-work flag that is passed on when the task
                // is added.
                var faktow = (TileItem)typeof(C_SRprzydzialy).GetField("f_faktow", F).GetValue(lista);
                // F_Wybor offers the norms that register production; C_Pracownik's Faktow_ItemClick saves the task the
                // worker entered (monthly ZPc), piece-work as the tile says.
                Assert.True(NormaProdukcji.Wczytaj_WgAktualnaFaktow(out NormaProdukcji[] normy, bp, gt, gt, true));
                Assert.Contains(norma.Id, normy.Select(n => n.Id));
                // The task goes into a monthly ZPc for 7 pieces. The post, its brigade (st.Ojciec)
                // and the manager post (st.Ojciec.Ojciec) are passed in turn.
                Assert.True(bp.DodajPozycjeDoZPc(out Przydział nowe, bp.CzasSerwera(false), (int)UstawieniaProdukcja.OkresowoscZPc.Miesiac, Ustawienia.Handler.ParametryMontazysta.KodyDostaw,
                    st, st.Ojciec, st.Ojciec.Ojciec, null, norma, 7, "", "", false, (bool)faktow.Tag));
                // On the list's default tab the tile's flag is false, so the new task is not
                // piece-work.
                Assert.False(nowe.Akordowy);
                Assert.Equal(7, Lista(lista).Single(p => p.Id == nowe.Id).Ilosc);
                // After switching to the piece-work tab, the same tile carries true.
                lista.UstawTabPrzydzialyAkordowe();
                Assert.True((bool)faktow.Tag);
            }
        }

        [Fact]
        public void Kolektor_wstawia_zadanie_z_normy_bez_brygad()
        {
            // The licence kind and the Technolog licence are saved here so the finally block can
            // restore them for later tests.
            var licencja = Ustawienia.Handler.LicencjaProgramu;
            var rodzaj = licencja.Rodzaj;
            bool technolog = Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Technolog];
            try
            {
                // A term licence with Technolog and a monthly ZPc period is the combination under
                // which the collector is expected to offer norms.
                licencja.Rodzaj = RodzajPosiadanejLicencji.Terminowa;
                Ustawienia.Handler.UstawLicencje(RodzajPosiadanejLicencji.Technolog, true);
                Ustawienia.Handler.ParametryTechnolog.OkresowoscZPc = UstawieniaProdukcja.OkresowoscZPc.Miesiac;
                // The collector offers the norm, which names no brigade, and inserts it as a task on the post.
                Assert.True(Kolektory3.Kolektory3_ListaOpcjiWstawZadanieZreki(bp, st.Id, out string err, out NormaProdukcji[] opcje), err);
                Assert.Contains(norma.Id, opcje.Select(n => n.Id));
                // The inserted task keeps the requested 3 pieces.
                Assert.True(Kolektory3.Kolektory3_WstawZadanieZreki(bp, st.Id, norma.Id, 3, "", out err, out Przydział nowe), err);
                Assert.Equal(3, nowe.Ilosc);
            }
            finally
            {
                Ustawienia.Handler.ParametryTechnolog.OkresowoscZPc = UstawieniaProdukcja.OkresowoscZPc.Wylaczone;
                licencja.Rodzaj = rodzaj;
                Ustawienia.Handler.UstawLicencje(RodzajPosiadanejLicencji.Technolog, technolog);
            }
        }

        [Fact]
        public void Pomiar_pokazuje_pola_karty_i_zapisuje_wpisane_wartosci()
        {
            // A card as its editor saves it (the fields keep their default visibility), both fields measured by the norm.
            var karta = new KartaPomiarowa(bp, gt, gt) { Aktywna = true, Nazwa = "Wymiary", Opis = "", DataUtworzenia = DateTime.Today, DataModyfikacji = DateTime.Today,
                DefinicjaPol = new PolaWlasne(bp, gt, gt) { TypObiektu = TypObiektuEncji.KartaPomiarowa } };
            foreach (var (i, nazwa) in new[] { (0, "Długość"), (1, "Szerokość") })
            { var pole = karta.DefinicjaPol.Pola[i]; pole.Aktywne = true; pole.Nazwa = nazwa; pole.Opis = ""; pole.Rodzaj = RodzajPola.Liczba; pole.Kolejnosc = i; }
            Assert.True(karta.Zapisz(bp, true));
            norma.KartaPomiarowa = karta;
            Assert.True(norma.Zapisz(bp, true));
            foreach (var i in new[] { 0, 1 })
                Assert.True(new PolePomiaru(bp, gt, gt) { NumerPola = i, Norma = norma }.Zapisz(bp));
            // The task is reloaded from the database, so the measurement window gets it with its
            // norm as stored.
            Assert.True(Przydział.Wczytaj(out Przydział p, bp, gt, gt, Zadanie(StatusPrzydzialu.W_kolejce, 1).Id, false));
            var stacja = new StacjaRobocza(bp, gt, gt) { Nazwa = "Stacja pomiarów", Opis = "", Hostname = "", DrukarkaEtykiet = "", DrukarkaWydrukow = "" };
            Assert.True(stacja.Zapisz(bp, true));

            // The worker fills in the first field and saves, is told the second is required, fills it in and saves.
            var pola = new List<C_PoleLiczba>();
            var komunikaty = new List<string>();
            int krok = 0;
            DialogResult wynik;
            // F_Pomiary.PopUp is modal, and this timer's ticks run inside its message loop on the
            // same thread, scripting the worker.
            using (var t = new Timer { Interval = 300 })
            {
                t.Tick += (s, e) =>
                {
                    // A message box found on a tick has its title recorded and is closed, and that
                    // tick does nothing else.
                    var msg = Application.OpenForms.OfType<adKontrolki.adMsgBox>().FirstOrDefault();
                    if (msg != null) { komunikaty.Add(msg.Text); msg.Close(); return; }
                    var okno = Application.OpenForms.OfType<F_Pomiary>().FirstOrDefault();
                    if (okno == null) return;
                    // Step 0 collects the window's number fields and fills the first with 120.
                    // Pressing OK then brings the required-field message.
                    if (krok == 0) pola.AddRange(Kontrolki(okno).OfType<C_PoleLiczba>());
                    if (krok == 0) pola[0].Value = 120;
                    else if (krok == 1) pola[pola.Count - 1].Value = 45;
                    else { okno.Close(); return; }
                    krok++;
                    // OK is private and is called through reflection, after the tick returns, on
                    // the window's own loop.
                    okno.BeginInvoke((Action)(() => typeof(F_Pomiary).GetMethod("OK", F).Invoke(okno, null)));
                };
                t.Start();
                wynik = F_Pomiary.PopUp(p, st, st.Pracownik, stacja, false, false);
            }
            // Exactly one message box appears: the one for the second field left empty.
            Assert.Single(komunikaty);
            Assert.Equal(2, pola.Count);
            Assert.Equal(DialogResult.OK, wynik);
            Assert.True(Przydział.Wczytaj(out Przydział z, bp, gt, gt, p.Id, true));
            var pomiar = Assert.Single(z.Pomiary);
            // The saved measurement holds 120 and 45 in its first two slots, in the card's order.
            Assert.Equal(new decimal?[] { 120, 45 }, pomiar.PolaWlasne.Pola.Take(2).Select(x => x.WartoscN));
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each control before its children.
        /// </summary>
        static IEnumerable<Control> Kontrolki(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Kontrolki(x)));

        [Fact]
        public void Etykieta_zlecona_z_kolektora_drukuje_sie_na_wskazanej_stacji()
        {
            // A temporary file serves as the label printer, so whatever is printed ends up in the
            // file.
            string plik = Path.GetTempFileName();
            var stacja = new StacjaRobocza(bp, gt, gt) { Nazwa = "Stacja etykiet", Opis = "", Hostname = "", DrukarkaEtykiet = plik, DrukarkaWydrukow = "" };
            // WczytajStacje makes the new station the current one before the print is ordered for
            // it.
            Assert.True(stacja.Zapisz(bp, true) && Ustawienia.Handler.WczytajStacje(stacja.Id));
            Assert.True(WzorWydruku.Wczytaj_Wszystkie(out WzorWydruku[] wzory, bp, gt, gt));
            // The first ZEBRA template becomes the pallet label template.
            Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyPAL = wzory.First(w => w.Rodzaj == RodzajWzoruWydruku.ZEBRA);

            // A piece-work task with 5 pieces on an output pallet, as the collector makes it.
            var p = Zadanie(StatusPrzydzialu.Akord_W_kolejce, 1, true);
            Assert.True(Kolektory3.Kolektory3_WystartujPrzydzial(bp, p.Id, st.Pracownik.Id, st.Id, out string err), err);
            // The collector adds a 5-piece output pallet to the started piece-work task, tied to
            // this station and the norm.
            Assert.True(Kolektory3.Kolektory3_DodajPaleteNaWyjsciu(bp, p.Id, st.Pracownik.Id, st.Id, stacja.Id, norma.Id, 5, "", 0, "", out err, out Paleta paleta), err);
            // The file is emptied, so everything in it afterwards comes from the ordered print.
            File.WriteAllText(plik, "");

            Assert.True(Kolektory3.Kolektory3_DrukujEktykiete(bp, paleta.Id, stacja.Id, out err), err);
            // The workstation's print queue (F_Glowne's timer) takes the label and prints it once.
            var dlugosci = new List<long>();
            using (var glowne = new F_Glowne())
                for (int i = 0; i < 2; i++)
                {
                    // pauzaDrukowania is zeroed before each of the two ticks. The file length
                    // after each is recorded, and the lengths are compared below to show the label
                    // is printed once.
                    typeof(F_Glowne).GetField("pauzaDrukowania", F).SetValue(glowne, 0);
                    typeof(F_Glowne).GetMethod("f_timer_2s_Tick", F).Invoke(glowne, new object[] { null, EventArgs.Empty });
                    dlugosci.Add(new FileInfo(plik).Length);
                }
            // The printed text must hold the pallet's EAN-13 code.
            Assert.Contains(new EAN13Etykiety(paleta).Kod, File.ReadAllText(plik));
            Assert.Equal(dlugosci[0], dlugosci[1]);
            Assert.True(Paleta.Wczytaj(out Paleta z, bp, gt, gt, paleta.Id, false));
            // After printing, the pallet's stored flag reads Wydrukowano.
            Assert.Equal(FlagaDrukowania.Wydrukowano, z.FlagaDrukowania);
            File.Delete(plik);
        }

        [Fact]
        public void Ekran_wyboru_pracownikow_pokazuje_stanowisko_bez_pracownika()
        {
            // An active post with no worker on it gets its tile like any other.
            var wolne = new Stanowisko(bp, gt, gt) { Rola = Rola.Pracownik, Nazwa = "Frezarka", Aktywne = true, Uwaga = "", Ojciec = st.Ojciec, RejestracjaFaktow = RejestracjaFaktowStanowiska.Domyslnie };
            Assert.True(wolne.Zapisz(bp, false));
            using (var glowne = new F_Glowne())
            {
                typeof(F_Glowne).GetMethod("PrzygotujEkranWyboruPracowników", F).Invoke(glowne, null);
                // tileGroup7 holds one tile per post, each tagged with its Stanowisko; the
                // worker-less post must be among them.
                Assert.Contains(((TileGroup)Pole(glowne, "tileGroup7")).Items.Cast<TileItem>(), t => (t.Tag as Stanowisko)?.Id == wolne.Id);
            }
        }

        /// <summary>
        /// Reads a field by name, private ones included, from the object's runtime type.
        /// </summary>
        static object Pole(object o, string n) => o.GetType().GetField(n, F).GetValue(o);

        /// <summary>Presses a tile as a tap does.</summary>
        static void Dotknij(TileItem t) => typeof(TileControl).GetMethod("RaiseItemClick", F).Invoke(t.Control, new object[] { t });

        /// <summary>Runs the action with a timer that answers each message box "yes" (noting its title) and runs the step
        /// given for a window's type once, when that window shows.</summary>
        static List<string> Obsluz(Action akcja, params (Type okno, Action<Form> krok)[] kroki)
        {
            var komunikaty = new List<string>();
            // Each scripted step waits in this list until its window type shows.
            var czekajace = kroki.ToList();
            using (var t = new Timer { Interval = 250 })
            {
                t.Tick += (s, e) =>
                {
                    // The open forms are copied first because closing or answering them changes
                    // Application.OpenForms. Print windows are left to their own handling.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is F_Drukowanie)).ToArray())
                    {
                        // Setting DialogResult answers the box "yes" and ends its modal loop. Only
                        // one form is handled per tick.
                        if (f is adKontrolki.adMsgBox m) { komunikaty.Add(m.Text); m.DialogResult = DialogResult.Yes; return; }
                        var k = czekajace.FirstOrDefault(x => x.okno == f.GetType());
                        // The step is removed before it runs, so each window type gets it once.
                        // BeginInvoke runs it on the window's loop after the tick returns.
                        if (k.krok != null) { czekajace.Remove(k); f.BeginInvoke(new Action(() => k.krok(f))); return; }
                    }
                };
                t.Start();
                // akcja opens the modal windows, and the timer keeps ticking inside their message
                // loops on this thread.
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
            // Print windows are set to close by themselves, so a successful print does not wait
            // for the worker.
            bib.AutoZamykanieOkienkaDrukowania = 1;
            Ustawienia.Handler.UstawLicencje(RodzajPosiadanejLicencji.ModulAdBibliotekaPlikow, true);
            Ustawienia.Handler.UstawLicencje(RodzajPosiadanejLicencji.Etykiety_WP, true);
            string plik = Path.GetTempFileName();
            var stacja = new StacjaRobocza(bp, gt, gt) { Nazwa = "Stacja hali", Opis = "", Hostname = "", DrukarkaEtykiet = plik, DrukarkaWydrukow = "" };
            Assert.True(stacja.Zapisz(bp, true) && Ustawienia.Handler.WczytajStacje(stacja.Id));
            // A print window still open after half a minute (a failed print waits for the worker) is closed.
            using (new System.Threading.Timer(_ => { foreach (var d in Application.OpenForms.OfType<F_Drukowanie>().ToArray()) d.BeginInvoke(new Action(d.Close)); }, null, 30000, 30000))
                try
                {
                    // "No by default": the worker ticks the switch; "yes by default": the worker unticks it.
                    foreach (var (ustawienie, drukuj) in new[] { (UstawieniaProdukcja.DrukowanieEtykiet.DomyslnieNie, true), (UstawieniaProdukcja.DrukowanieEtykiet.DomyslnieTak, false) })
                    {
                        bib.DrukowanieEtykietWP = ustawienie;
                        // Each round starts, pauses and finishes its own queued task, with 30
                        // minutes of work.
                        var p = Zadanie(StatusPrzydzialu.W_kolejce, 1);
                        var t0 = bp.CzasSerwera().AddHours(-1);
                        Assert.True(bp.WystartujPrzydzial(out _, p.Id, false, st, st.Pracownik, 1, t0) && bp.SpauzujPrzydzial(p.Id, false, t0.AddMinutes(30)));
                        File.WriteAllText(plik, "");
                        bool? zaznaczony = null, uwagi = null;
                        DialogResult wynik = DialogResult.None;
                        Obsluz(() => wynik = F_KonczenieProdukcji.PopUP(4, 5, st, p.Id, new Size(1280, 900), st.Pracownik), (typeof(F_KonczenieProdukcji), f =>
                        {
                            var przelacznik = (CheckButton)Pole(f, "f_drukEtykiety");
                            // A hidden switch is noted as null, which fails the later comparison
                            // with !drukuj.
                            zaznaczony = przelacznik.Visible ? przelacznik.Checked : (bool?)null;
                            var pole = (Control)Pole(f, "f_uwagi");
                            uwagi = pole.Visible;
                            pole.Text = "krawędź do poprawy";
                            // The switch is clicked only when its state differs from the wanted
                            // one, so one click at most turns it.
                            if (przelacznik.Checked != drukuj) przelacznik.PerformClick();
                            Dotknij((TileItem)Pole(f, "f_ok"));
                        }));
                        Assert.Equal(DialogResult.OK, wynik);
                        Assert.Equal(!drukuj, zaznaczony);
                        Assert.True(uwagi);
                        Assert.True(Przydział.Wczytaj(out Przydział z, bp, gt, gt, p.Id, true));
                        Assert.Equal("krawędź do poprawy", z.Produkcja.Uwagi);
                        // The product symbol appears in the label file only in the round where the
                        // switch was left ticked.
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
        public void Konczenie_bloczka_pokazuje_pola_wlasne_i_zapisuje_wpisana_wartosc()
        {
            // A block field as its editor saves it (visible everywhere by default).
            var definicja = new PolaWlasne(bp, gt, gt) { TypObiektu = TypObiektuEncji.BloczekCzasu };
            var pole = definicja.Pola[0]; pole.Aktywne = true; pole.Nazwa = "Przestój"; pole.Opis = ""; pole.Rodzaj = RodzajPola.Liczba;
            Assert.True(definicja.Zapisz(bp, true));
            // The field definitions for time blocks are forgotten right after the new definition
            // is saved, and again once it is switched off.
            Ustawienia.Handler.ParametryBibliotekiPlikow.ZapomnijPolaWlasneTypu(TypObiektuEncji.BloczekCzasu);
            try
            {
                // Half an hour of work, then a pause, closes a block.
                var p = Zadanie(StatusPrzydzialu.W_kolejce, 1);
                var t0 = bp.CzasSerwera().AddHours(-1);
                Assert.True(bp.WystartujPrzydzial(out _, p.Id, false, st, st.Pracownik, 1, t0) && bp.SpauzujPrzydzial(p.Id, false, t0.AddMinutes(30)));
                Assert.True(Przydział.Wczytaj(out Przydział z, bp, gt, gt, p.Id, true));
                // The block with the latest end is the one closed by the pause at +30.
                var bloczek = z.Bloczki.OrderBy(b => b.Data_Do).Last();
                bool pokazane = false;
                DialogResult wynik = DialogResult.None;
                Obsluz(() => wynik = F_KonczenieBloczka.PopUp(bloczek), (typeof(F_KonczenieBloczka), f =>
                {
                    pokazane = true;
                    // Single requires exactly one number field on the window, the field defined
                    // above.
                    Kontrolki(f).OfType<C_PoleLiczba>().Single().Value = 15;
                    Dotknij((TileItem)Pole(f, "f_ok"));
                }));
                Assert.True(pokazane, "okno");
                Assert.Equal(DialogResult.OK, wynik);
                // The entered 15 is stored under the block's id as a BloczekCzasu object.
                Assert.True(PolaWlasneObiektu.Wczytaj_WgTypObiektId(out PolaWlasneObiektu dane, bp, gt, gt, TypObiektuEncji.BloczekCzasu, bloczek.Id));
                Assert.Equal(15, dane.Pola[0].WartoscN);
            }
            finally
            {
                // The field is switched off and saved again, so the active block field does not
                // stay in the shared database after the test.
                pole.Aktywne = false;
                definicja.Zapisz(bp, true);
                Ustawienia.Handler.ParametryBibliotekiPlikow.ZapomnijPolaWlasneTypu(TypObiektuEncji.BloczekCzasu);
            }
        }

        [Fact]
        public void Drukowanie_rekordu_ktorego_nie_ma_w_bazie_zglasza_blad_i_nie_otwiera_okna()
        {
            // A production record, a pallet and a sticker with ids that are not in the database.
            foreach (Func<F_Drukowanie, DialogResult> popUp in new Func<F_Drukowanie, DialogResult>[] {
                fd => fd.PopUp(int.MaxValue), fd => fd.PopUp(new Paleta(bp, gt, gt) { Id = int.MaxValue }, 1m), fd => fd.PopUp(new Naklejka(bp, gt, gt) { Id = int.MaxValue }) })
            {
                bool otwarte = false;
                DialogResult wynik = DialogResult.None;
                var komunikaty = Obsluz(() =>
                {
                    using (var fd = new F_Drukowanie())
                    {
                        // If the window ever shows, this handler records that and closes it, so
                        // the test fails instead of hanging.
                        fd.Shown += (s, e) => { otwarte = true; fd.BeginInvoke(new Action(fd.Close)); };
                        wynik = popUp(fd);
                    }
                });
                Assert.False(otwarte);
                Assert.Equal(DialogResult.Cancel, wynik);
                // Each call must refuse with Cancel and raise exactly one message box, with that
                // title.
                Assert.Equal(new[] { "Błąd bazy Produkcji" }, komunikaty);
            }
        }

        [Fact]
        public void Kafelek_zadania_doraznego_tylko_przy_okresowosci_ZPc_i_dodaje_zadanie()
        {
            var licencja = Ustawienia.Handler.LicencjaProgramu;
            var rodzaj = licencja.Rodzaj;
            bool technolog = Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Technolog];
            // Each call builds a new station control for st and its worker and loads it, so the
            // tile is judged under the current settings.
            Func<C_Pracownik> stanowisko = () => { var c = new C_Pracownik { Stanowisko = st, pracownik = st.Pracownik }; c.UstawWszystko(); return c; };
            // The ad-hoc tile is reached through the station control's task list field, then that
            // list's f_faktow field.
            Func<C_Pracownik, TileItem> kafelek = c => (TileItem)Pole(Pole(c, "c_SRprzydzialy1"), "f_faktow");
            try
            {
                // Under the fixture's licence kind the period reads as off, whatever is stored.
                using (var c = stanowisko()) Assert.False(kafelek(c).Visible);
                // A term licence with Technolog but the period off still leaves the tile hidden.
                licencja.Rodzaj = RodzajPosiadanejLicencji.Terminowa;
                Ustawienia.Handler.UstawLicencje(RodzajPosiadanejLicencji.Technolog, true);
                Ustawienia.Handler.ParametryTechnolog.OkresowoscZPc = UstawieniaProdukcja.OkresowoscZPc.Wylaczone;
                using (var c = stanowisko()) Assert.False(kafelek(c).Visible);

                // With a monthly period the tile shows.
                Ustawienia.Handler.ParametryTechnolog.OkresowoscZPc = UstawieniaProdukcja.OkresowoscZPc.Miesiac;
                using (var c = stanowisko())
                {
                    var faktow = kafelek(c);
                    Assert.True(faktow.Visible);
                    // The worker picks the norm's product, sets two pieces and adds the task.
                    var komunikaty = Obsluz(() => Dotknij(faktow),
                        (typeof(F_Wybor), f => Dotknij(((TileGroup)Pole(f, "f_grupa")).Items.First(i => ((NormaProdukcji)i.Tag).Id == norma.Id))),
                        (typeof(F_DodajZadanie), f => { AdministracjaTests.Wartosc(f, "f_ilosc", 2m); Dotknij((TileItem)Pole(f, "f_ok")); }));
                    Assert.Equal(new[] { "Dodawanie zadania" }, komunikaty);
                    Assert.True(Przydział.Wczytaj_WgStanowiskoPracownikaAktywne(out Przydział[] zadania, bp, gt, gt, st.Id, null));
                    // The post is new to this test, so its one active task is the one just added,
                    // with 2 pieces of the norm.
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
