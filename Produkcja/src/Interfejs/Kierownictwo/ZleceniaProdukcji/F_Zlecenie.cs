/*
 * Builds a new, unsaved production order from data handed in by the caller and opens it in a modal
 * window for editing. The static PopUp method creates the form, shows a wait screen, and picks
 * which foreman workstations the current user may use based on their role. It then fills a new
 * Zlecenie with defaults, attaches the given ZK documents, and adds three groups of elements. It
 * turns each set entry into an order item, linking items to parent items and document positions.
 * Finally it fills the form's controls, closes the wait screen, runs the custom hooks and returns
 * the dialog result.
 */
#region Użyte biblioteki

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using adWspolne;
using adBazaProdukcja;

using adBazaProdukcja.Encje;

using tordeTo.Encje;

#endregion

#pragma warning disable CS0465, CS0219, CS0612, CS0319

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    /// <summary>
    /// GŁÓWNE OKNO TWORZENIA/EDYCJI ZLECENIA PRODUKCJI
    /// </summary>
    public partial class F_Zlecenie : Form
    {
        #region Pola i Właściwości

        /// <summary>
        /// Zmienna pokazująca czy obecny użytkownik ma prawo do edytowania zlecenia.
        /// </summary>
        private bool moznaEdytowac = false;

        /// <summary>
        /// Zmienna pokazująca czy zlecenia dodawane w prawym panelu powinny być zapisywane do bazy,
        /// czy powinny za wszelką cenę starać się być w panelu automatycznym.
        /// </summary>
        private bool symulacja = false;

        /// <summary>
        /// Obecnie edytowane zlecenie
        /// </summary>
        private adBazaProdukcja.Encje.Zlecenie zlecenie;

        /// <summary>
        /// Dostępne stanowiska z rolą brygadzistów
        /// </summary>
        private adBazaProdukcja.Encje.Stanowisko[] stanowiskaBrygadzistów;

        /// <summary>
        /// Dostępne rodzaje przygotowania
        /// </summary>
        private adBazaProdukcja.Encje.RodzajPrzygotowania[] rodzaje_przygotowania;

        /// <summary>
        /// Tabela zawierająca ID encji Zlecenie, z którymi powiązane jest obecnie edytowane zlecenie
        /// oraz ile komponentów/wyrobów na danym dokumencie zamówieniowym jest powiązanych z danym zleceniem
        /// </summary>
        private Tuple2<IPozycjaDokumentuERP, adBazaProdukcja.Encje.Zlecenie, decimal, decimal>[] powiazania = null;

        /// <summary>
        /// Poziom dostępu do symulacji
        /// </summary>
        private UstawieniaProdukcja.DostepDoSymulacjiKreatoraZlecen? poziomDostepu;

        /// <summary>
        /// Buffor globalny
        /// </summary>
        private _Buffor buffor;

        /// <summary>
        /// Dodatkowy buffor towarów używany przy wczytywaniu zlecenia z KZ
        /// </summary>
        private Dictionary<int, ITowarERP> bufforTowary;

        /// <summary>
        /// Zmienna pomocnicza w sprawdzaniu daty realizacji
        /// </summary>
        private bool wybranoTermin = false;

        #endregion

        /// <summary>
        /// Tworzy i wyświetla okno nowego zlecenia produkcji.
        /// 
        /// <para>UWAGA! Tworzona instancja Zlecenia jest zawsze nowym zleceniem. 
        /// Fizyczne edytowanie istniejącego zlecenia nie jest obsługiwane przez metodę PopUp().</para>
        /// </summary>
        public static DialogResult PopUp(List<KreatorZasob> _komplety = null, Dictionary<int, decimal> _elementy = null, List<KreatorZasob> _kompletyNaStanie = null, List<KreatorZasob> _wyrobyNaStanie = null, IDokumentERP[] _dokumentyZK = null, Tuple2<IPozycjaDokumentuERP, adBazaProdukcja.Encje.Zlecenie, decimal, decimal>[] _powiazania = null, UstawieniaProdukcja.DostepDoSymulacjiKreatoraZlecen? _poziomDostepu = null, bool _symulacja = false, adBazaProdukcja.Encje.Stanowisko _kierownik = null, adBazaProdukcja.Encje.Stanowisko[] _brygady = null)
        {

            // The form lives only inside this block: it is disposed when ShowDialog returns, so
            // callers get just the DialogResult, never the form or the order it built.
            using (F_Zlecenie f = new F_Zlecenie())
            {
                //globalny buffor
                f.buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

                // Passed below to SplashScreenManager.ShowForm as the wait-form type to display.
                Type type = typeof(DevExpress.XtraWaitForm.DemoWaitForm);

                #region Okno ładowania
                // Errors while showing the wait screen are swallowed, so a failing splash never
                // stops the order from being built.
                try
                {
                    // Any wait screen already visible is closed first, because SplashScreenManager
                    // handles one form at a time through Default.
                    try
                    {
                        // Default may be null when no splash is active, hence the null check
                        // before reading IsSplashFormVisible.
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                    catch { }
                    // The new order form is given as the parent of the wait form; the two false
                    // flags are passed through unchanged.
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(f, type, false, false);
                    // Caption and description are only set after ShowForm, since Default is used
                    // to reach the wait form that was just opened.
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Trwa generowanie zamówienia");
                }
                catch { }
                #endregion


                //Pobranie brygadzistów
                Stanowisko.Wczytaj_Wszystkie(out f.stanowiskaBrygadzistów, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
                // Wczytaj_Wszystkie loads every workstation; the role checks below narrow that
                // list for the current user.
                if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik)
                {
                    // For a manager, only active foreman workstations are kept whose parent id
                    // makes WybranyUzytkownikStanowiska return true.
                    f.stanowiskaBrygadzistów = f.stanowiskaBrygadzistów.Where(s => (s.Rola == Rola.Brygadzista && Ustawienia.Handler.WybranyUzytkownikStanowiska(s.Ojciec_Id) && s.Aktywne)).ToArray();
                }
                // A foreman sees only active foreman workstations that share the parent of their
                // own first workstation. If there is no such workstation or its parent is null,
                // the filter is skipped and the full list is kept.
                if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista && Ustawienia.Handler.WybranyUzytkownikStanowisko != null && Ustawienia.Handler.WybranyUzytkownikStanowisko.Count() != 0 && Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Ojciec != null)
                {
                    f.stanowiskaBrygadzistów = f.stanowiskaBrygadzistów.Where(s => (s.Rola == Rola.Brygadzista && s.Ojciec_Id == Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Ojciec_Id && s.Aktywne)).ToArray();
                }

                // Users who are neither manager nor foreman get no loaded list at all; only the
                // caller's _brygady, or an empty array when that is null, is used.
                if (Ustawienia.Handler.WybranyUżytkownik.Rola != Rola.Kierownik && !(Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista))
                {
                    // Replacing null with an empty array keeps stanowiskaBrygadzistów non-null for
                    // the code that reads it later.
                    if (_brygady == null)
                        f.stanowiskaBrygadzistów = new List<Stanowisko>().ToArray();
                    else
                        f.stanowiskaBrygadzistów = _brygady;
                }

                //Pobranie rodzajów przygotowania
                f.rodzaje_przygotowania = ExRodzajPrzygotowania.GetAllRodzaje(RodzajPrzygotowania.NieWymaga);

                // przekazanie parametrów
                f.poziomDostepu = _poziomDostepu;

                // przekazanie powiązań
                f.powiazania = _powiazania;

                //Utworzenie obiektu zlecenia
                f.zlecenie = new adBazaProdukcja.Encje.Zlecenie(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                {
                    Id = 0,
                    Info = _dokumentyZK != null ? String.Join("; ", _dokumentyZK.Where(d => d.Uwagi.Length > 0).Select(d => d.Uwagi).ToArray()) : "",
                    Nazwa = "",
                    Kontrahent = null,

                    StatusZlecenia = StatusZlecenia.TylkoZapisane,
                    Termin = Program.BazaProdukcji.CzasSerwera(false).Date,
                    Tryb = TrybZlecenia.Prosty,
                    Użytkownik = Ustawienia.Handler.WybranyUżytkownik,
                    DataUtworzenia = Program.BazaProdukcji.CzasSerwera(false),
                    Stanowisko = (Ustawienia.Handler.WybranyUzytkownikStanowisko != null ? (Ustawienia.Handler.WybranyUzytkownikStanowisko.Count() != 0 ? Ustawienia.Handler.WybranyUzytkownikStanowisko[0] : _kierownik) : (_kierownik)),
                    Aktualizujacy = Ustawienia.Handler.WybranyUżytkownik,
                    DataAktualizacji = Program.BazaProdukcji.CzasSerwera(false),
                    StanowiskoAktualizujacy = (Ustawienia.Handler.WybranyUzytkownikStanowisko != null ? (Ustawienia.Handler.WybranyUzytkownikStanowisko.Count() != 0 ? Ustawienia.Handler.WybranyUzytkownikStanowisko[0] : _kierownik) : (_kierownik)),
                    Akceptujacy = null,
                    DataAkceptacji = Program.BazaProdukcji.CzasSerwera(false),
                    StanowiskoAkceptujacy = null,
                    Anulujacy = null,
                    DataAnulowania = Program.BazaProdukcji.CzasSerwera(false),
                    StanowiskoAnulujacy = null,

                    Dokumenty = new Dictionary<TypDokumentuGT, List<ZlecenieDokument>>(),
                    Pozycje = new List<PozycjaZlecenia>(),
                    Elementy = new List<ZlecenieElement>(),
                    MagazynyKreatora = Ustawienia.Handler.ParametryIndywidualne.WybraneMagazynyWKreatorzeZP(Ustawienia.Handler.WybranyUżytkownik, null),
                    FlagaWlasna = null,
                    FlagaWlasnaUwaga = "",
                    PrzyczynaAnulowania = "",
                    Buffor = null
                };

                // metoda indywidualna
                IndywidualneRozwiazania.Rozwiazania.PolaNowegoZleceniaProdukcji(f, f.zlecenie);

                // Dictionary.Add throws if a key is already there, so these four document lists
                // are created only here, after the custom hook above, and must not be added
                // earlier.
                f.zlecenie.Dokumenty.Add(TypDokumentuGT.ZK, new List<ZlecenieDokument>());
                f.zlecenie.Dokumenty.Add(TypDokumentuGT.ZD, new List<ZlecenieDokument>());
                f.zlecenie.Dokumenty.Add(TypDokumentuGT.MM, new List<ZlecenieDokument>());
                f.zlecenie.Dokumenty.Add(TypDokumentuGT.FZ, new List<ZlecenieDokument>());

                // Receives the message from each PobierzTowary call below; it is shared by all
                // three calls.
                string pyt;

                // Each ZK document becomes an unsaved ZlecenieDokument (Id 0) that keeps the
                // source document and its full numbers as strings.
                if (_dokumentyZK != null)
                {
                    foreach (IDokumentERP d in _dokumentyZK)
                    {
                        f.zlecenie.Dokumenty[TypDokumentuGT.ZK].Add(
                           new ZlecenieDokument(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                           {
                               Id = 0,
                               Dokument_Id = d.Id,
                               DokumentGT = d,
                               Typ = d.TypDokumentuGT,
                               Zlecenie = f.zlecenie,
                               Buffor = null,
                               NrPelny = d.NrPelny.NaString(),
                               NrPelnyOryginalu = d.NrPelnyOryg.NaString()
                           }
                       );
                    }

                    // The deadline becomes the earliest of each document's realisation date, or
                    // its issue date when it has none. For example, a deadline of the 10th and an
                    // undated document issued on the 5th give the 5th. The count check matters
                    // because Min throws on an empty sequence; with no documents, the server date
                    // set above stays.
                    if (_dokumentyZK.Count() > 0)
                        f.zlecenie.Termin = _dokumentyZK.Select(d => (!d.TerminRealizacji.HasValue ? d.DataWyst.Value : d.TerminRealizacji.Value)).Min();
                }


                // _elementy maps a product id to a quantity; an empty or null map adds no
                // elements.
                if (_elementy != null && _elementy.Count() > 0)
                {
                    ITowarERP[] towary;

                    // Products for all keys are fetched in one call; if it returns false, no
                    // element from _elementy is added.
                    if (Program.BazaMagazyn.Towary.PobierzTowary(out towary, out pyt, _elementy.Select(e => e.Key).ToArray()))
                    {
                        foreach (KeyValuePair<int, decimal> el in _elementy)
                        {
                            // TowarGT is set only when exactly one fetched product has the id,
                            // otherwise it stays null, but Towar_Id always keeps the key.
                            f.zlecenie.Elementy.Add(new ZlecenieElement(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                            {
                                Id = 0,
                                TowarGT = towary.Count(t => t.Id == el.Key) == 1 ? towary.Single(t => t.Id == el.Key) : null,
                                Towar_Id = el.Key,
                                Ilosc = el.Value,
                                Zlecenie = f.zlecenie,
                                Rodzaj = RodzajElementu.TowaryDoZamowienia,
                                KodDostawy = "",
                                Zrealizowano = 0
                            });
                        }
                    }
                }

                // Sets already in stock are added as elements of type KompletyNaStanie, each
                // keeping its own delivery code.
                if (_kompletyNaStanie != null && _kompletyNaStanie.Count() > 0)
                {
                    ITowarERP[] towary;
                    // The product is taken from each entry itself; the fetch result only decides
                    // whether any entry is added.
                    if (Program.BazaMagazyn.Towary.PobierzTowary(out towary, out pyt, _kompletyNaStanie.Select(e => e.Towar.Id).ToArray()))
                    {
                        foreach (KreatorZasob el in _kompletyNaStanie)
                        {
                            f.zlecenie.Elementy.Add(new ZlecenieElement(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                            {
                                Id = 0,
                                TowarGT = el.Towar,
                                Towar_Id = el.Towar.Id,
                                Ilosc = el.Ilosc,
                                Zlecenie = f.zlecenie,
                                Rodzaj = RodzajElementu.KompletyNaStanie,
                                KodDostawy = el.KodDostawy,
                                Zrealizowano = 0
                            });
                        }
                    }
                }

                // Products in stock are handled the same way as sets in stock, with element type
                // WyrobyNaStanie.
                if (_wyrobyNaStanie != null && _wyrobyNaStanie.Count() > 0)
                {
                    ITowarERP[] towary;
                    if (Program.BazaMagazyn.Towary.PobierzTowary(out towary, out pyt, _wyrobyNaStanie.Select(e => e.Towar.Id).ToArray()))
                    {
                        foreach (KreatorZasob el in _wyrobyNaStanie)
                        {
                            f.zlecenie.Elementy.Add(new ZlecenieElement(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                            {
                                Id = 0,
                                TowarGT = el.Towar,
                                Towar_Id = el.Towar.Id,
                                Ilosc = el.Ilosc,
                                Zlecenie = f.zlecenie,
                                Rodzaj = RodzajElementu.WyrobyNaStanie,
                                KodDostawy = el.KodDostawy,
                                Zrealizowano = 0
                            });
                        }
                    }
                }

                // Created even when _komplety is null, so the field is never null after PopUp.
                f.bufforTowary = new Dictionary<int, ITowarERP>();
                //Utworzenie wszystkich pozycji w zleceniu
                if (_komplety != null)
                {
                    #region Zaczytanie buffora przed uruchomieniem wątku
                    // Norms, quantities in production, suggested foremen and manual times are
                    // loaded for all set ids in bulk, so the Get calls in the loop below read from
                    // this buffer.
                    f.buffor.ZaladujAktualneNormyProdukcjiTw(_komplety.Select(k => k.Towar.Id).ToArray());
                    f.buffor.ZaladujIloscWProdukcjiTw(_komplety.Select(k => k.Towar.Id).ToArray());
                    f.buffor.ZaladujIloscWProdukcjiTwZKodamiDostaw(_komplety.Select(k => k.Towar.Id).ToArray());
                    f.buffor.ZaladujPodpowiadanyBrygadzistaTw(_komplety.Select(k => k.Towar.Id).ToArray());
                    f.buffor.ZaladujPodpowiadanyCzasZRekiTw(_komplety.Select(k => k.Towar.Id).ToArray());
                    f.buffor.ZaladujAktualneNormyProdukcjiTw(_komplety.Select(k => k.Towar.Id).ToArray());
                    #endregion

                    // Each entry gives one order item, in list order; entries for the same product
                    // still give separate items.
                    foreach (KreatorZasob cc in _komplety)
                    {
                        // Only the first product object seen for an id is kept in bufforTowary.
                        if (!f.bufforTowary.ContainsKey(cc.Towar.Id))
                            f.bufforTowary.Add(cc.Towar.Id, cc.Towar);

                        #region Górny pasek
                        // When the KodyDostaw setting is on, the quantity in production is counted
                        // per product and delivery code; otherwise it is the product's total.
                        // Without a foreman workstation, null is passed for the hall.
                        PozycjaZlecenia pozZlecenia = PozycjaZlecenia.KompletNaPozycje
                           (
                               cc.Towar,
                               cc.Brygada == null ?
                                   null :
                                   cc.Brygada.Hala,
                               f.buffor.GetAktualnaNormaProdukcjiTw(cc.Towar.Id),
                               false,
                               Ustawienia.Handler.ParametryMontazysta.KodyDostaw ?
                                   f.buffor.GetIloscWProdukcjiZKodemDostawyTw(cc.Towar.Id, cc.KodDostawy) :
                                   f.buffor.GetIloscWProdukcjiTw(cc.Towar.Id),
                               Program.BazaProdukcji,
                               Program.BazaMagazyn,
                               Program.BazaKadry
                           );
                        //Zaktualizowanie Właściwości lokalnych
                        pozZlecenia.NormaProdukcji = cc.Norma;
                        // The properties set here overwrite what KompletNaPozycje produced; for
                        // example, the norm from the buffer is replaced by the entry's own norm.
                        pozZlecenia.Stanowisko = cc.Brygada;
                        // Quantities are kept to three decimals: 2.34567 becomes 2.346. Math.Round
                        // rounds exact midpoints to even, so 1.0005 becomes 1.000.
                        pozZlecenia.Ilosc_Zlecenia = Math.Round(cc.Ilosc, 3);
                        // The delivery code is stored trimmed, so padded and unpadded codes end up
                        // equal on the item.
                        pozZlecenia.Info = cc.OpisPozycji;
                        pozZlecenia.KodDostawy = cc.KodDostawy.Trim();
                        pozZlecenia.Zlecenie = f.zlecenie;
                        // Links the item to the document position the entry came from.
                        pozZlecenia.DoPozycjaDokumentu = cc.PozycjaDokumentu;
                        // The parent item is read from the parent entry's PozycjaZlecenia. This
                        // loop sets that field only on entries already handled, so a parent must
                        // come before its children in _komplety to be linked here.
                        if (cc.NadZasob != null)
                            pozZlecenia.NadPozycjaZlecenia = cc.NadZasob.PozycjaZlecenia;

                        // The item is added to the order before WstawPozycje is called.
                        f.zlecenie.Pozycje.Add(pozZlecenia);
                        // Storing the item back on the entry is what later child entries read
                        // through NadZasob.
                        cc.PozycjaZlecenia = pozZlecenia;
                        // WstawPozycje runs once per item, as soon as that item is ready, before
                        // UstawDaneZlecenia and UstawPrzyciskiITabele.
                        f.WstawPozycje(pozZlecenia, true, null);

                        #endregion
                    }
                }

                // Both flags are set before the two setup calls, which run only once every element
                // and item is in the order.
                f.symulacja = _symulacja;
                f.moznaEdytowac = true;
                f.UstawDaneZlecenia();
                f.UstawPrzyciskiITabele();
                #region Zamknięcie okna ładowania
                // Same guarded close as at the start; any error is swallowed so the dialog still
                // opens.
                try
                {
                    try
                    {
                        // The null and visibility checks make this a no-op when the wait screen
                        // never opened or is already closed.
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                    catch { }
                }
                catch { }
                #endregion

                // wczytywanie strony zewnętrzne zmieniają tę wartość
                f.wybranoTermin = false;
                // metoda indywidualna
                IndywidualneRozwiazania.Rozwiazania.OknoZleceniaProdukcji(f, f.zlecenie);

                // Shows the window modally and returns how it was closed; the using block then
                // disposes the form.
                return f.ShowDialog();
            }
        }

    }
}
