/*
 * Rebuilds the f_przydzialy tree of workstations and their assignment summaries for the currently
 * selected user, inside a wait form that is closed at the end. The workstation set starts from the
 * generator's buffer. One of three layouts is chosen from the user's role, modules, harmonogram
 * access and number of own workstations: manager, brigade and worker levels; brigade and worker
 * levels; or a flat worker list. Each layout builds worker rows from the employee plus later
 * shifts, an approximate piecework or queue time, combined remarks and machine state, and stores
 * the Stanowisko or a "tabulator" marker in each node's Tag. Finally two columns are hidden
 * depending on the license and the assignment mode.
 */
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraWaitForm;
using MontazystaZalneTec;
using Produkcja.Interfejs.Kontrolki;
using System;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using zenmeLor;
using adWspolne;
using adBazaProdukcja;
using adKontrolki;
using adLicencja;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class Z_Harmonogram30 : UserControl, IZakladkaNV
    {
        /// <summary>
        /// Reads the selected user and settings from Ustawienia.Handler and the buffers and time
        /// estimates from generatorBloczkow. Each layout block clears the tree itself, so when more
        /// than one block's condition holds, the last block to run decides what is shown.
        /// </summary>
        private void ZaladujPrawaListe()
        {
            Stanowisko filtr;
            Hala filtrH;

            try
            {
                // Any wait form still open from an earlier call is closed first so a new one can
                // be shown; failures here and while showing the form are swallowed, so the refresh
                // still runs without it.
                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();
                }
                catch { }

                SplashScreenManager.ShowForm(this, typeof(DemoWaitForm), false, false);
                SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                SplashScreenManager.Default.SetWaitFormDescription("Odświeżanie przydziałów");
            }
            catch { }

            Stanowisko[] stanowiskaOC = null;

            // This is the starting set for the first and third layouts. The second argument is the
            // user's first workstation, or null when the user has none assigned.
            stanowiskaOC = generatorBloczkow.Buffor_Stanowiska(Ustawienia.Handler.WybranyUżytkownik, Ustawienia.Handler.WybranyUzytkownikStanowisko == null ? null : Ustawienia.Handler.WybranyUzytkownikStanowisko[0]);

            filtr = null;
            filtrH = null;

            if (f_filtrBrygady.WybranaOpcja != null && f_filtrBrygady.WybranaOpcja.Wartosc != null)
            {
                if (f_filtrBrygady.WybranaOpcja.Wartosc is Stanowisko)
                {
                    filtr = (Stanowisko)f_filtrBrygady.WybranaOpcja.Wartosc;
                    filtrH = null;
                }
                if (f_filtrBrygady.WybranaOpcja.Wartosc is Hala)
                {
                    filtr = null;
                    filtrH = (Hala)f_filtrBrygady.WybranaOpcja.Wartosc;
                }
            }

            // First layout: manager roots, brigade children and worker grandchildren. It is used
            // for managers, brigadiers, service users and workers with the warehouse module.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik
                || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista
                || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Serwisant
                || (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik && Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Magazynier))
                || (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik && Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Magazynier))
                )
            {
                // Warehouse workers see only workstations in the halls of their own workstations.
                // Without the lifted hall restriction, a station needs a non-null Hala whose Id is
                // among those halls. With it lifted, a match on either Hala or Hala2 is enough,
                // and the ?. lets stations with no hall simply fail to match.
                if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik && Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Magazynier))
                {
                    if (!Ustawienia.Handler.ParametryZaopatrzenie.ZniesOgraniczeniaHal)
                        stanowiskaOC = stanowiskaOC.Where(x => x.Hala != null && Ustawienia.Handler.WybranyUzytkownikStanowisko.HasItem(y => y.Hala.HasItem(z => z.Id == x.Hala.Id))).ToArray();
                    else
                        stanowiskaOC = stanowiskaOC.Where(x => Ustawienia.Handler.WybranyUzytkownikStanowisko.HasItem(y => y.Hala.HasItem(z => z.Id == x.Hala?.Id )) || Ustawienia.Handler.WybranyUzytkownikStanowisko.HasItem(y => y.Hala.HasItem(z => z.Id == x.Hala2?.Id))).ToArray();
                }

                // BeginUpdate defers repainting until EndUpdate, so the clear and all the adds
                // appear as one change.
                f_przydzialy.BeginUpdate();
                f_przydzialy.ClearNodes();
                // Only available manager workstations become roots, sorted by name. The six values
                // fill the first columns: label, joined users, three blanks and the station
                // remark.
                foreach (var ki in stanowiskaOC.Where(x => x.Rola == Rola.Kierownik && x.Dostepne == true).OrderBy(x => x.Nazwa))
                {
                    TreeListNode k1 = f_przydzialy.Nodes.Add(new object[] { "Stanowisko Kierownika [" + ki.Nazwa + "]", string.Join(", ", ki.Uzytkownicy.Select(x => x.ToString())), "", "", "", ki.Uwaga });
                    k1.Tag = ki;

                    // A brigade station is nested under every manager station for which it reports
                    // NadrzednyNaStanowisku, so it can appear under more than one root.
                    foreach (var br in stanowiskaOC.Where(x => x.Rola == Rola.Brygadzista && x.NadrzednyNaStanowisku(ki) && x.Dostepne == true).OrderBy(x => x.Nazwa))
                    {
                        TreeListNode k2 = k1.Nodes.Add(new object[] { "Stanowisko Brygadzisty [" + br.Nazwa + "]", string.Join(", ", br.Uzytkownicy.Select(x => x.ToString())), "", "", "", br.Uwaga });
                        k2.Tag = br;

                        // Basket-type brigades get an extra row. With at least one buffered
                        // brigade assignment it is tagged Tuple2("tabulator", brigade) and gets a
                        // placeholder child; otherwise it is a label row tagged with the plain
                        // string "tabulator" and has no child.
                        if (br.Koszykowa)
                        {
                            bool blad;
                            // The returned assignments are only tested for being non-empty here.
                            var przydzialy1w1 = generatorBloczkow.Buffor_przydzialyBrygad(out blad, br.Id);
                            if (przydzialy1w1.Count() > 0)
                            {
                                TreeListNode k3 = k2.Nodes.Add(new object[] { "Przydziały na brygadzie:", " " });
                                k3.Tag = new Tuple2<string, Stanowisko>("tabulator", br);
                                k3.Nodes.Add(new object[] { "1", "2" });
                            }
                            else
                            {
                                TreeListNode k3 = k2.Nodes.Add(new object[] { "(brak przydziałów na brygadzie)", " " });
                                k3.Tag = "tabulator";
                            }
                        }

                        // Worker stations are matched to this brigade through Przelozony, limited
                        // to available ones and sorted by name.
                        foreach (var pr in stanowiskaOC.Where(x => x.Rola == Rola.Pracownik && x.Przelozony(br) && x.Dostepne == true).OrderBy(x => x.Nazwa))
                        {
                            string opisPracownikow = pr.Pracownik.ToString();
                            if (Ustawienia.Handler.ParametryOgolne.Zmianowki && pr.Pracownik.Rodzaj == RodzajPracownika.Normalny)
                            {
                                // With shift work on, the names of people on the other shifts are
                                // appended after the current one, wrapping through the shift
                                // numbers. Example: with IloscZmian 3 and AktualnaZmiana 1 the
                                // loop runs twice and visits shifts 2 then 0, giving "current >>
                                // shift2 >> shift0". Shifts with no employee are skipped.
                                int zmiana = pr.AktualnaZmiana;
                                for (int i = 0; i < Ustawienia.Handler.ParametryOgolne.IloscZmian - 1; i++)
                                {
                                    zmiana++;
                                    if (zmiana >= Ustawienia.Handler.ParametryOgolne.IloscZmian) zmiana = 0;

                                    if (pr.PracownikZmiany(zmiana) != null)
                                        opisPracownikow += " >> " + pr.PracownikZmiany(zmiana).ToString();
                                }
                            }

                            // Shared stations also show, in brackets, the last employee logged in
                            // at the current server time.
                            if (pr.Tryb == TrybStanowiska.Wspoldzielone && pr.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera()) != null)
                            {
                                opisPracownikow += " (" + pr.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera()).ToString() + ")";
                            }

                            // czasy stays empty. nadczasy gets at most one of the two texts below,
                            // since their mode conditions exclude each other.
                            var czasy = "";
                            var nadczasy = "";
                            // Piecework mode, set globally or on this station, uses
                            // PrzyblizoneCzasy. The first entry with this station's Id gives the
                            // Item2 value in brackets, and Item3 is scaled by 60 /
                            // RozdzielczoscNormyProdukcji before HHmmss. Example: Item3 90 with
                            // resolution 60 passes 90 * 60 / 60 = 90.
                            if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe || pr.TrybZadan == TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasy.Any(x => x.Item1 == pr.Id))
                                nadczasy = "(" + generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == pr.Id).Item2.ToString()
                                    + ") Czas około: "
                                    + (generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == pr.Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss();

                            // Otherwise the same text is built from PrzyblizoneCzasyKolejkowe,
                            // again taking the first entry with this station's Id.
                            if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe && pr.TrybZadan != TrybZadan.TylkoAkordowe && generatorBloczkow.PrzyblizoneCzasyKolejkowe.Any(x => x.Item1 == pr.Id))
                                nadczasy = "(" + generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == pr.Id).Item2.ToString()
                                    + ") Czas około: "
                                    + (generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == pr.Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss();

                            // The label says Pracownika for Tryb NONE and Zespołu otherwise. The
                            // remark column joins station and employee remarks: both give "Uwagi:
                            // a: b", only one gives "Uwagi: " plus that one, and none gives an
                            // empty cell. The last column shows OstatniStanMaszyny only when
                            // StanMaszyny at server time is not empty.
                            TreeListNode k4 = k2.Nodes.Add(new object[] { "Stanowisko " + (pr.Tryb == TrybStanowiska.NONE ? "Pracownika" : "Zespołu") + " [" + pr.Nazwa + "]",
                                opisPracownikow, czasy, nadczasy, "", "", (pr.Uwaga.Length > 0 && pr.Pracownik.Uwaga.Length > 0 ? "Uwagi: " + pr.Uwaga + ": " + pr.Pracownik.Uwaga : (pr.Uwaga.Length > 0 && pr.Pracownik.Uwaga.Length == 0 ? "Uwagi: " + pr.Uwaga : (pr.Uwaga.Length == 0 && pr.Pracownik.Uwaga.Length > 0 ? "Uwagi: " + pr.Pracownik.Uwaga : ""))), "", "", "", "", (pr.StanMaszyny(Program.BazaProdukcji.CzasSerwera()) == "" ? "" : "Stan maszyny: " + pr.OstatniStanMaszyny) });

                            k4.Tag = pr;
                            // The placeholder child gives the worker row an expand button.
                            k4.Nodes.Add(new object[] { "1", "2" });
                        }

                        // Expanded is set after the children are added, so brigade and manager
                        // levels open with their rows visible.
                        k2.Expanded = true;
                    }

                    k1.Expanded = true;
                }
                f_przydzialy.EndUpdate();
            }

            // Second layout: brigade roots with worker children. It is used for the boss, for
            // workers with harmonogram access and for workers holding more than one workstation.
            // For the boss neither branch below runs, so the buffered set from the start is used.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Szef ||
                (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik && Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) != UstawieniaProdukcja.DostepDoHarmonogramow.BrakDostepu) ||
                (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik && Ustawienia.Handler.WybranyUzytkownikStanowisko.Count() > 1))
            {
                if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik && Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) != UstawieniaProdukcja.DostepDoHarmonogramow.BrakDostepu)
                {
                    // Workers with access get all available workstations reloaded from the
                    // production, warehouse and staff databases instead of the buffer.
                    Stanowisko.Wczytaj_Wszystkie(out stanowiskaOC, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

                    stanowiskaOC = stanowiskaOC.Where(x => x.Dostepne == true).ToArray();
                }
                else if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik && Ustawienia.Handler.WybranyUzytkownikStanowisko.Count() > 1)
                {
                    // Workers with several workstations get the full list narrowed to their own
                    // workstations by Id.
                    Stanowisko.Wczytaj_Wszystkie(out stanowiskaOC, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

                    stanowiskaOC = stanowiskaOC.Where(x => Ustawienia.Handler.WybranyUzytkownikStanowisko.Select(xx=>xx.Id).Contains(x.Id)).ToArray();
                }

                f_przydzialy.BeginUpdate();
                f_przydzialy.ClearNodes();
                // Brigade stations are the roots here, with no manager level above them.
                foreach (var br in stanowiskaOC.Where(x => x.Rola == Rola.Brygadzista && x.Dostepne == true).OrderBy(x => x.Nazwa))
                {
                    TreeListNode k2 = f_przydzialy.Nodes.Add(new object[] { "Stanowisko Brygadzisty [" + br.Nazwa + "]", string.Join(", ", br.Uzytkownicy.Select(x => x.ToString())), "", "", "", br.Uwaga });
                    k2.Tag = br;

                    if (br.Koszykowa)
                    {
                        bool blad;
                        var przydzialy1w1 = generatorBloczkow.Buffor_przydzialyBrygad(out blad, br.Id);
                        if (przydzialy1w1.Count() > 0)
                        {
                            TreeListNode k3 = k2.Nodes.Add(new object[] { "Przydziały na brygadzie:", " " });
                            k3.Tag = new Tuple2<string, Stanowisko>("tabulator", br);
                            k3.Nodes.Add(new object[] { "1", "2" });
                        }
                        else
                        {
                            TreeListNode k3 = k2.Nodes.Add(new object[] { "(brak przydziałów na brygadzie)", " " });
                            k3.Tag = "tabulator";
                        }
                    }

                    // Only stations with Tryb NONE are listed, so every label here reads
                    // Pracownika. Role is not filtered; only the Przelozony link to the brigade is
                    // checked.
                    foreach (var pr in stanowiskaOC.Where(x => x.Przelozony(br) && x.Tryb == TrybStanowiska.NONE && x.Dostepne == true).OrderBy(x => x.Nazwa))
                    {
                        string opisPracownikow = pr.Pracownik.ToString();
                        if (Ustawienia.Handler.ParametryOgolne.Zmianowki && pr.Pracownik.Rodzaj == RodzajPracownika.Normalny)
                        {
                            int zmiana = pr.AktualnaZmiana;
                            for (int i = 0; i < Ustawienia.Handler.ParametryOgolne.IloscZmian - 1; i++)
                            {
                                zmiana++;
                                if (zmiana >= Ustawienia.Handler.ParametryOgolne.IloscZmian) zmiana = 0;

                                if (pr.PracownikZmiany(zmiana) != null)
                                    opisPracownikow += " >> " + pr.PracownikZmiany(zmiana).ToString();
                            }
                        }

                        if (pr.Tryb == TrybStanowiska.Wspoldzielone && pr.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera()) != null)
                        {
                            opisPracownikow += " (" + pr.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera()).ToString() + ")";
                        }

                        var czasy = "";
                        var nadczasy = "";
                        // The estimate is chosen exactly as in the first layout: piecework
                        // estimates when piecework applies, queue estimates otherwise.
                        if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe || pr.TrybZadan == TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasy.Any(x => x.Item1 == pr.Id))
                            nadczasy = "(" + generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == pr.Id).Item2.ToString()
                                + ") Czas około: "
                                + (generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == pr.Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss();

                        if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe && pr.TrybZadan != TrybZadan.TylkoAkordowe && generatorBloczkow.PrzyblizoneCzasyKolejkowe.Any(x => x.Item1 == pr.Id))
                            nadczasy = "(" + generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == pr.Id).Item2.ToString()
                                + ") Czas około: "
                                + (generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == pr.Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss();

                        // These are the same twelve values as in the first layout, so the columns
                        // line up whichever layout is shown.
                        TreeListNode k4 = k2.Nodes.Add(new object[] { "Stanowisko " + (pr.Tryb == TrybStanowiska.NONE ? "Pracownika" : "Zespołu") + " [" + pr.Nazwa + "]",
                                opisPracownikow, czasy, nadczasy, "", "", (pr.Uwaga.Length > 0 && pr.Pracownik.Uwaga.Length > 0 ? "Uwagi: " + pr.Uwaga + ": " + pr.Pracownik.Uwaga : (pr.Uwaga.Length > 0 && pr.Pracownik.Uwaga.Length == 0 ? "Uwagi: " + pr.Uwaga : (pr.Uwaga.Length == 0 && pr.Pracownik.Uwaga.Length > 0 ? "Uwagi: " + pr.Pracownik.Uwaga : ""))), "", "", "", "", (pr.StanMaszyny(Program.BazaProdukcji.CzasSerwera()) == "" ? "" : "Stan maszyny: " + pr.OstatniStanMaszyny) });

                        k4.Tag = pr;
                        k4.Nodes.Add(new object[] { "1", "2" });
                    }

                    k2.Expanded = true;
                }
                f_przydzialy.EndUpdate();
            }

            // Third layout: a worker with exactly one workstation and no harmonogram access sees a
            // flat root list built from the buffered set, without brigade nodes.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik && Ustawienia.Handler.WybranyUzytkownikStanowisko.Count() == 1 && Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) == UstawieniaProdukcja.DostepDoHarmonogramow.BrakDostepu)
            {
                f_przydzialy.BeginUpdate();
                f_przydzialy.ClearNodes();

                {
                    // The user's single workstation decides whether the brigade-assignment row is
                    // added at the root, using the same Tag rules as the other layouts.
                    if (Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Koszykowa)
                    {
                        bool blad;
                        var przydzialy1w1 = generatorBloczkow.Buffor_przydzialyBrygad(out blad, Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Id);
                        if (przydzialy1w1.Count() > 0)
                        {
                            TreeListNode k3 = f_przydzialy.Nodes.Add(new object[] { "Przydziały na brygadzie:", " " });
                            k3.Tag = new Tuple2<string, Stanowisko>("tabulator", Ustawienia.Handler.WybranyUzytkownikStanowisko[0]);
                            k3.Nodes.Add(new object[] { "1", "2" });
                        }
                        else
                        {
                            TreeListNode k3 = f_przydzialy.Nodes.Add(new object[] { "(brak przydziałów na brygadzie)", " " });
                            k3.Tag = "tabulator";
                        }
                    }
                }

                // Every available buffered station with Tryb NONE becomes a root row, whatever its
                // brigade.
                foreach (var pr in stanowiskaOC.Where(x => x.Tryb == TrybStanowiska.NONE && x.Dostepne == true).OrderBy(x => x.Nazwa))
                {
                    string opisPracownikow = pr.Pracownik.ToString();
                    if (Ustawienia.Handler.ParametryOgolne.Zmianowki && pr.Pracownik.Rodzaj == RodzajPracownika.Normalny)
                    {
                        int zmiana = pr.AktualnaZmiana;
                        for (int i = 0; i < Ustawienia.Handler.ParametryOgolne.IloscZmian - 1; i++)
                        {
                            zmiana++;
                            if (zmiana >= Ustawienia.Handler.ParametryOgolne.IloscZmian) zmiana = 0;

                            if (pr.PracownikZmiany(zmiana) != null)
                                opisPracownikow += " >> " + pr.PracownikZmiany(zmiana).ToString();
                        }
                    }

                    if (pr.Tryb == TrybStanowiska.Wspoldzielone && pr.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera()) != null)
                    {
                        opisPracownikow += " (" + pr.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera()).ToString() + ")";
                    }

                    var czasy = "";
                    var nadczasy = "";
                    // Time text again comes from the piecework or queue estimates matched by
                    // station Id, and at most one of them applies.
                    if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe || pr.TrybZadan == TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasy.Any(x => x.Item1 == pr.Id))
                        nadczasy = "(" + generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == pr.Id).Item2.ToString()
                            + ") Czas około: "
                            + (generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == pr.Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss();

                    if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe && pr.TrybZadan != TrybZadan.TylkoAkordowe && generatorBloczkow.PrzyblizoneCzasyKolejkowe.Any(x => x.Item1 == pr.Id))
                        nadczasy = "(" + generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == pr.Id).Item2.ToString()
                            + ") Czas około: "
                            + (generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == pr.Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss();

                    TreeListNode k4 = f_przydzialy.Nodes.Add(new object[] { "Stanowisko " + (pr.Tryb == TrybStanowiska.NONE ? "Pracownika" : "Zespołu") + " [" + pr.Nazwa + "]",
                                opisPracownikow, czasy, nadczasy, "", "", (pr.Uwaga.Length > 0 && pr.Pracownik.Uwaga.Length > 0 ? "Uwagi: " + pr.Uwaga + ": " + pr.Pracownik.Uwaga : (pr.Uwaga.Length > 0 && pr.Pracownik.Uwaga.Length == 0 ? "Uwagi: " + pr.Uwaga : (pr.Uwaga.Length == 0 && pr.Pracownik.Uwaga.Length > 0 ? "Uwagi: " + pr.Pracownik.Uwaga : ""))), "", "", "", "", (pr.StanMaszyny(Program.BazaProdukcji.CzasSerwera()) == "" ? "" : "Stan maszyny: " + pr.OstatniStanMaszyny) });

                    k4.Tag = pr;
                    k4.Nodes.Add(new object[] { "1", "2" });
                }

                f_przydzialy.EndUpdate();
            }

            // The wait form is closed before the column changes, and errors are again swallowed.
            try
            {
                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                    SplashScreenManager.CloseForm();
            }
            catch { }

            // treeListColumn12 is hidden when the warehouse-version production license is not
            // held.
            if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ModulProdukcjiWersjaMagazynu])
            {
                treeListColumn12.Visible = false;
            }

            // treeListColumn29 is hidden when only queue assignments are in use.
            if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe)
            {
                treeListColumn29.Visible = false;
            }
        }
    }
}
