// The manager's schedule page behind the licence (ProdukcjaFixture): an allocation of a worker who works by the
// company calendar, edited and released from the tree of planned allocations.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adLicencja;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Produkcja.Interfejs.Kierownictwo.Harmonogram30;
using Produkcja.Interfejs.Kierownictwo.HarmonogramFirmy;
using Produkcja.UstawieniaProdukcja;
using Xunit;

namespace Produkcja.Tests
{
    /// <summary>
    /// Each test in this class runs against the shared ProdukcjaFixture. A test builds its own
    /// manager → brigade → worker post chain and order, then drives the manager's schedule page
    /// through private fields and handlers reached by reflection.
    /// </summary>
    public class HarmonogramPrzydzialyTests : IClassFixture<ProdukcjaFixture>
    {
        /// <summary>
        /// Binding flags used for every reflective lookup below, so that the private designer
        /// fields and event handlers of the forms can be reached.
        /// </summary>
        const BindingFlags F = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// The production database object is fetched through the fixture by its getter's name;
        /// every entity below is saved into it and read back from it.
        /// </summary>
        readonly BazaProdukcji bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
        readonly ProdukcjaFixture fx;

        /// <summary>
        /// xUnit creates a new instance per test, so only the fixture reference is kept; all data
        /// is built inside each test.
        /// </summary>
        public HarmonogramPrzydzialyTests(ProdukcjaFixture p) { fx = p; }

        [Fact]
        public void Przydzial_z_drzewa_kierownika_edytowany_i_uwolniony()
        {
            // The same database object is passed twice in each constructor and loader call below.
            var (m, kier) = (bp.BazaMagazyn, fx.Kierownik);
            // The manager is made the current user before the company calendar window opens and
            // saves.
            Ustawienia.Handler.UstawUzytkownika(kier);
            // The company calendar as Administracja saves it, and a worker kept on that calendar.
            Okna<F_HarmonogramFirmy>(() => F_HarmonogramFirmy.PopUp(), f => Wolaj(f, "f_zapisz_Click"));
            // The save above must leave a main calendar; its first entry becomes the worker's
            // calendar, so the worker's time is kept by the company calendar.
            Assert.True(HarmonogramPracy.Wczytaj_WgGlowne(out HarmonogramPracy[] kal, bp, m, m));
            // Hall 1 is loaded without checking the result; the brigade post, the worker post and
            // the order line all take it.
            Hala.Wczytaj(out Hala hala, bp, m, m, 1, false);
            // The brigadier user is only saved in the chained assertion two statements later.
            var bryg = new Uzytkownik(bp, m, m) { IdSub = 1, Rola = Rola.Brygadzista, Aktywny = true, RFID = "", Pin = "", NazwaSkrocona = "BR", Moduly = new List<UzytkownikModuly>() };
            var pr = new Pracownik(bp, m, m) { Imie = "Jan", Nazwisko = "Kowal", Identyfikator = "JK", PIN = "2", PESEL = "", Aktywny = true, Haslo_Sub = "", RFID = "", Uwaga = "",
                RodzajEwidencjiCzasu = RodzajEwidencjiCzasu.Harmonogram, HarmonogramPracy = kal[0] };
            // The manager's post is saved before the brigade's post, which takes it as its parent;
            // && stops at the first failed save, so a failure leaves the remaining entities
            // unsaved and fails the assertion.
            var kierownika = new Stanowisko(bp, m, m) { Rola = Rola.Kierownik, Nazwa = "Kierownictwo", Aktywne = true, Uwaga = "", Użytkownik = kier };
            Assert.True(kierownika.Zapisz(bp, true) && bryg.Zapisz(bp, true) && pr.Zapisz(bp, true));
            var brygady = new Stanowisko(bp, m, m) { Rola = Rola.Brygadzista, Nazwa = "Stolarnia", Aktywne = true, Uwaga = "", Hala = hala, Ojciec = kierownika, Użytkownik = bryg };
            Assert.True(brygady.Zapisz(bp, true));
            // The worker's post is the third level (manager → brigade → worker), which is the
            // depth the node search below walks.
            var st = new Stanowisko(bp, m, m) { Rola = Rola.Pracownik, Nazwa = "Montaż", Aktywne = true, Uwaga = "", Hala = hala, Ojciec = brygady, Pracownik10 = pr, Użytkownik = bryg };
            Assert.True(st.Zapisz(bp, true));
            var d = DateTime.Today;
            // The order has one line of 10 pieces and a deadline seven days from today.
            var zl = new Zlecenie(bp, m, m) { Nazwa = "ZP 5/2026", Info = "", Termin = d.AddDays(7), StatusZlecenia = StatusZlecenia.Aktywne, Tryb = TrybZlecenia.Prosty, Użytkownik = kier, Stanowisko = brygady,
                DataUtworzenia = d, DataAktualizacji = d, DataAkceptacji = d, DataAnulowania = d, MagazynyKreatora = new[] { new[] { 1 }, new[] { 1 }, new int[0] },
                Pozycje = new List<PozycjaZlecenia> { new PozycjaZlecenia(bp, m, m) { IdTw_Sub = 4, Symbol = "STOL-01", Nazwa = "Stół", Ilosc_Zlecenia = 10, Czas_z_reki = 60, Hala = hala, Stanowisko = brygady } } };
            Assert.True(zl.Zapisz(bp, true));
            // The allocation queues 5 of the line's 10 pieces on the worker's post; the edit below
            // lowers this to 3.
            var p = new Przydział(bp, m, m) { Brygadzista = kier, DataStartu = DateTime.Now, Ilosc = 5, Czas_z_reki = 60, PozycjaZlecenia = zl.Pozycje[0], StanowiskoPracownika = st,
                StatusPrzydzialu = StatusPrzydzialu.W_kolejce, TerminZP = zl.Termin, DataPrzydzielenia = DateTime.Now, Bloczki = new List<Bloczek>(), RuchyMagazynowe = new List<RuchMagazynowy>(),
                Pomiary = new List<Pomiar>(), DodatkoweInfo = "" };
            Assert.True(p.Zapisz(bp, true));

            // Release is sold separately: the licence state is set as the licence check would set it.
            Ustawienia.Handler.UstawLicencje(RodzajPosiadanejLicencji.Uwalnianie, true);
            // Full access to manager schedules is granted after the licence is set and before the
            // page is built.
            Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(kier, DostepDoHarmonogramow.PelnyDostep);
            // The user is set again after the access change, before the page reads its settings in
            // Przygotuj.
            Ustawienia.Handler.UstawUzytkownika(kier);
            // The page is hosted in a shown form of real size so that its controls get handles and
            // layout before the tree is filled.
            using (var okno = new Form { Size = new System.Drawing.Size(1200, 700) })
            {
                var h = new Z_Harmonogram30 { Dock = DockStyle.Fill };
                okno.Controls.Add(h);
                okno.Show();
                h.Przygotuj(Rola.Kierownik, new Dictionary<RodzajModulu, bool>());
                // The tree of planned allocations is the page's private field f_przydzialy.
                var drzewo = (TreeList)h.GetType().GetField("f_przydzialy", F).GetValue(h);
                // The node lookup is re-run after each action instead of keeping a node reference,
                // so each step works on the tree as it stands at that moment.
                Func<TreeListNode> wezel = () =>
                {
                    // Single fails if the worker's post is absent at the third level or appears
                    // there more than once.
                    var s = drzewo.Nodes.Cast<TreeListNode>().SelectMany(n => n.Nodes.Cast<TreeListNode>()).SelectMany(n => n.Nodes.Cast<TreeListNode>()).Single(n => (n.Tag as Stanowisko)?.Id == st.Id);
                    s.Expanded = true;
                    // Pumps messages so that the allocation rows added when the branch expands
                    // exist before the search.
                    Application.DoEvents();
                    var w = s.Nodes.Cast<TreeListNode>().FirstOrDefault(n => (n.Tag as Przydział)?.Id == p.Id);
                    // On failure, the message lists column 0 of every child row, showing what the
                    // branch held instead.
                    Assert.True(w != null, string.Join("; ", s.Nodes.Cast<TreeListNode>().Select(n => n.GetValue(0))));
                    // The focused node is what the edit and release handlers act on, since they
                    // are invoked with no sender.
                    drzewo.FocusedNode = w;
                    return w;
                };
                wezel();
                // The edit handler opens the allocation window modally; the timer sets the
                // quantity field to 3 there and saves.
                Okna<F_NowyPrzydzial>(() => Wolaj(h, "f_edytuj_Click"), f =>
                {
                    ((adKontrolki.Layout.adPoleNumeric)f.GetType().GetField("f_ilosc", F).GetValue(f)).Value = 3;
                    Wolaj(f, "btnZapisz_Click");
                });
                // After the edit the node is found and focused again before release.
                wezel();
                // The release button is enabled only under the licence state set above.
                Assert.True(((Control)h.GetType().GetField("f_Uwolnij", F).GetValue(h)).Enabled);
                // The release runs with an empty action: only message boxes it raises are
                // answered, with Yes where offered.
                Okna<Form>(() => Wolaj(h, "f_Uwolnij_Click"), f => { });
                // Column 7 of the re-found allocation row reads true once it is released.
                Assert.Equal(true, wezel().GetValue(7));
            }
            // The allocation is reloaded from the database, so the check covers what was saved
            // rather than the page's in-memory object.
            Assert.True(Przydział.Wczytaj(out Przydział z, bp, m, m, p.Id, false));
            // The quantity is 3 from the edit, and the flag shows release from the queue.
            Assert.Equal((3m, FlagaUwonieniaPrzydzialu.UwolnionyZKolejki), (z.Ilosc, z.FlagaUwonienia));
        }

        [Fact]
        public void Galaz_bez_przydzialow_kolejkowych_przeladowana_po_przesunieciu_akordu()
        {
            var m = bp.BazaMagazyn;
            Ustawienia.Handler.UstawUzytkownika(fx.Kierownik);
            Okna<F_HarmonogramFirmy>(() => F_HarmonogramFirmy.PopUp(), f => Wolaj(f, "f_zapisz_Click"));
            Assert.True(HarmonogramPracy.Wczytaj_WgGlowne(out HarmonogramPracy[] kal, bp, m, m));
            Hala.Wczytaj(out Hala hala, bp, m, m, 1, false);
            // A manager of its own, so the tree starts at this manager's post.
            var kier = new Uzytkownik(bp, m, m) { IdSub = 1, Rola = Rola.Kierownik, Aktywny = true, RFID = "", Pin = "", NazwaSkrocona = "KA", Moduly = new List<UzytkownikModuly>() };
            Assert.True(kier.Zapisz(bp, true));
            var bryg = new Uzytkownik(bp, m, m) { IdSub = 1, Rola = Rola.Brygadzista, Aktywny = true, RFID = "", Pin = "", NazwaSkrocona = "BA", Moduly = new List<UzytkownikModuly>() };
            var pr = new Pracownik(bp, m, m) { Imie = "Adam", Nazwisko = "Nowak", Identyfikator = "AN", PIN = "5", PESEL = "", Aktywny = true, Haslo_Sub = "", RFID = "", Uwaga = "",
                RodzajEwidencjiCzasu = RodzajEwidencjiCzasu.Harmonogram, HarmonogramPracy = kal[0] };
            var kierownika = new Stanowisko(bp, m, m) { Rola = Rola.Kierownik, Nazwa = "Kierownictwo", Aktywne = true, Uwaga = "", Użytkownik = kier };
            Assert.True(kierownika.Zapisz(bp, true) && bryg.Zapisz(bp, true) && pr.Zapisz(bp, true));
            var brygady = new Stanowisko(bp, m, m) { Rola = Rola.Brygadzista, Nazwa = "Tapicernia", Aktywne = true, Uwaga = "", Hala = hala, Ojciec = kierownika, Użytkownik = bryg };
            Assert.True(brygady.Zapisz(bp, true));
            var st = new Stanowisko(bp, m, m) { Rola = Rola.Pracownik, Nazwa = "Szycie", Aktywne = true, Uwaga = "", Hala = hala, Ojciec = brygady, Pracownik10 = pr, Użytkownik = bryg };
            Assert.True(st.Zapisz(bp, true));
            var d = DateTime.Today;
            var zl = new Zlecenie(bp, m, m) { Nazwa = "ZP 6/2026", Info = "", Termin = d.AddDays(7), StatusZlecenia = StatusZlecenia.Aktywne, Tryb = TrybZlecenia.Prosty, Użytkownik = kier, Stanowisko = brygady,
                DataUtworzenia = d, DataAktualizacji = d, DataAkceptacji = d, DataAnulowania = d, MagazynyKreatora = new[] { new[] { 1 }, new[] { 1 }, new int[0] },
                Pozycje = new List<PozycjaZlecenia> { new PozycjaZlecenia(bp, m, m) { IdTw_Sub = 4, Symbol = "STOL-01", Nazwa = "Stół", Ilosc_Zlecenia = 10, Czas_z_reki = 60, Hala = hala, Stanowisko = brygady } } };
            Assert.True(zl.Zapisz(bp, true));
            // One queue assignment and two piece-work ones on the worker's post.
            var p = new[] { StatusPrzydzialu.W_kolejce, StatusPrzydzialu.Akord_W_kolejce, StatusPrzydzialu.Akord_W_kolejce }.Select((s, i) => new Przydział(bp, m, m) { Brygadzista = kier, DataStartu = DateTime.Now,
                Ilosc = 1, Czas_z_reki = 60, PozycjaZlecenia = zl.Pozycje[0], StanowiskoPracownika = st, StatusPrzydzialu = s, Akordowy = i > 0, NumerPorzadkowy = i + 1, TerminZP = zl.Termin, DataPrzydzielenia = DateTime.Now,
                Bloczki = new List<Bloczek>(), RuchyMagazynowe = new List<RuchMagazynowy>(), Pomiary = new List<Pomiar>(), DodatkoweInfo = "" }).ToArray();
            // All stops at the first failed save. The three allocations are numbered 1, 2 and 3;
            // only the last two are piece-work.
            Assert.True(p.All(x => x.Zapisz(bp, true)));

            // The previous piece-work setting is kept and restored in the finally block, so other
            // tests see it unchanged.
            var bylo = Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe;
            // Wszystkie makes the piece-work allocations appear in the tree.
            Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe = RodzajePrzydzialow.Wszystkie;
            Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(kier, DostepDoHarmonogramow.PelnyDostep);
            Ustawienia.Handler.UstawUzytkownika(kier);
            try
            {
                using (var okno = new Form { Size = new System.Drawing.Size(1200, 700) })
                {
                    var h = new Z_Harmonogram30 { Dock = DockStyle.Fill };
                    okno.Controls.Add(h);
                    okno.Show();
                    h.Przygotuj(Rola.Kierownik, new Dictionary<RodzajModulu, bool>());
                    var drzewo = (TreeList)h.GetType().GetField("f_przydzialy", F).GetValue(h);
                    // The same three-level search as in the other test: roots, then brigades, then
                    // the worker's post by Id.
                    var s = drzewo.Nodes.Cast<TreeListNode>().SelectMany(n => n.Nodes.Cast<TreeListNode>()).SelectMany(n => n.Nodes.Cast<TreeListNode>()).Single(n => (n.Tag as Stanowisko)?.Id == st.Id);
                    s.Expanded = true;
                    Application.DoEvents();
                    // Reads column 0 of each child row of the expanded post, in tree order.
                    Func<object[]> wiersze = () => s.Nodes.Cast<TreeListNode>().Select(n => n.GetValue(0)).ToArray();
                    // The queue allocation comes first, then a header row, then the piece-work
                    // ones in their numbering order: p[1] before p[2].
                    Assert.Equal(new object[] { p[0].ToString(), "Przydziały akordowe:", p[1].ToString(), p[2].ToString() }, wiersze());

                    // The queue assignment is removed elsewhere; moving the first piece-work one to the end reloads the branch.
                    p[0].StatusPrzydzialu = StatusPrzydzialu.Usuniety;
                    // Only the status reaches the database; the page is not told, so its tree
                    // still lists p[0] until the branch is reloaded.
                    Assert.True(p[0].ZapiszTylkoStatus(bp));
                    // Selection is cleared first so that the move acts on p[1] alone.
                    drzewo.Selection.Clear();
                    s.Nodes.Cast<TreeListNode>().Single(n => (n.Tag as Przydział)?.Id == p[1].Id).Selected = true;
                    // The move handler may raise message boxes; they are answered, and no other
                    // window is expected.
                    Okna<Form>(() => Wolaj(h, "f_VV_Click"), f => { });
                    // After the reload, the deleted queue allocation's row is replaced by the
                    // placeholder, and p[2] now precedes p[1], which went to the end.
                    Assert.Equal(new object[] { "(brak przydziałów)", "Przydziały akordowe:", p[2].ToString(), p[1].ToString() }, wiersze());
                    // The placeholder row's second column holds a single space.
                    Assert.Equal(" ", s.Nodes[0].GetValue(1));
                }
            }
            finally
            {
                Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe = bylo;
                // The fixture's manager is restored as the current user, since later tests rely on
                // it.
                Ustawienia.Handler.UstawUzytkownika(fx.Kierownik);
            }
        }

        /// <summary>
        /// Invokes a handler by name with a null sender and empty EventArgs. GetMethod returns null
        /// for an unknown name, which then throws; an exception inside the handler arrives wrapped
        /// in TargetInvocationException.
        /// </summary>
        static void Wolaj(object o, string n) => o.GetType().GetMethod(n, F).Invoke(o, new object[] { null, EventArgs.Empty });

        /// <summary>Runs a call that opens modal windows; a timer acts once in a window of type T and answers message boxes Yes, else OK.</summary>
        static void Okna<T>(Action otworz, Action<T> akcja) where T : Form
        {
            // Guards that the action runs only once, even though the timer keeps ticking while the
            // modal loop lasts.
            bool raz = false;
            // A WinForms timer ticks on the UI thread, and the modal loop started inside otworz
            // pumps its messages; disposing it at the end of the using stops it.
            using (var t = new Timer { Interval = 300 })
            {
                t.Tick += (s, e) =>
                {
                    var okna = Application.OpenForms.Cast<Form>().ToArray();
                    var mb = okna.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    // Each closed message box's text is recorded in the fixture. OrderBy on the
                    // bool puts the Yes button (false) first, with & mnemonics ignored; without
                    // Yes, the first button in Controls order is clicked.
                    if (mb != null) { ProdukcjaFixture.Zamkniete.Add(mb.Text); mb.Controls.OfType<Button>().OrderBy(x => x.Text.Replace("&", "") != "Yes").First().PerformClick(); }
                    else if (!raz && okna.OfType<T>().FirstOrDefault(f => f.Modal) is T o) { raz = true; o.BeginInvoke(new Action(() => akcja(o))); }
                };
                t.Start();
                // The timer starts first because otworz blocks inside the modal window until it
                // closes.
                otworz();
            }
        }
    }
}
