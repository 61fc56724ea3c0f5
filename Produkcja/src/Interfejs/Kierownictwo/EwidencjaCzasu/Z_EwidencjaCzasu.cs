/*
 * Shows work blocks (Bloczek) and breaks (Przerwa) in one read-only grid and lets a manager edit,
 * split, convert between the two kinds, change a break's reason, insert breaks and delete entries.
 * EwidenczjaCzasu_Przygotuj has to run first: it creates the shared buffer, tidies active
 * employees' blocks at most every 5 minutes, builds the two drop-down menus, applies the access
 * level to the buttons and loads the list. ZaladujListe builds the filter options once and calls
 * the grid scheme's WywolajZaladujDane. It then binds the Tabela that ZaladujDane, wired to the
 * scheme's event, fills (setting moiPracownicy on the way) and formats the columns by index. Each
 * action handler takes the entity from column 0 of a row, checks its employee against
 * moiPracownicy, saves through the entity, clears the buffer and calls ZaladujListe again.
 */
namespace Produkcja.Interfejs.Kierownictwo.EwidencjaCzasu
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Concurrent;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.XtraGrid.Views.Grid;

    using adKontrolki;
    using adKontrolki.Okna;
    using adKontrolki.GridScheme;

    using adBazaProdukcja.Encje;
    using Encje = adBazaProdukcja.Encje;

    using adWspolne;

    using Produkcja;

    /// <summary>
    /// This screen lists work blocks and breaks. It lets permitted users edit, split, convert,
    /// change reason, insert and delete entries, limited to the employees in moiPracownicy when
    /// that list is set.
    /// </summary>
    public class Z_EwidencjaCzasu : UserControl
    {
        /// <summary>
        /// This starts one hour in the past, so the first call to EwidenczjaCzasu_Przygotuj always
        /// passes the 5-minute check below.
        /// </summary>
        DateTime ostatniaSynchronizacja = Ustawienia.Handler.CzasNow.AddHours(-1);

        /// <summary>
        /// Set only by EwidenczjaCzasu_Przygotuj. ZaladujListe uses it to choose which employees
        /// fill Filtr1, and ZaladujDane uses it to decide whether and how moiPracownicy is rebuilt.
        /// </summary>
        Rola rola; // rola z jaką pracuje kierownik
        /// <summary>
        /// Stays null until ZaladujDane builds it for Serwisant or service mode, Brygadzista or
        /// Kierownik. For any other role it stays null, which lets every entry be edited and greys
        /// nothing. If the positions fail to load, the list from the previous load is kept.
        /// </summary>
        Encje.Pracownik[] moiPracownicy; // pracownicy z moich stanowisk
        /// <summary>
        /// Null until EwidenczjaCzasu_Przygotuj creates it. The block and break loaders receive it,
        /// and every handler clears it before reloading, so a handler running before preparation
        /// would hit a null buffer.
        /// </summary>
        Encje._Buffor buffor = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private adKontrolki.adGrupa groupControl9;
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
        /// <summary>
        /// Hidden in the designer. It is shown only for full access or service mode, and clicking
        /// it adds a new break for one of moiPracownicy.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton f_wstawPrzerwe;
        /// <summary>
        /// Clicking the button itself edits the selected entry. Its drop-down holds the split
        /// action, created on the first preparation.
        /// </summary>
        private adKontrolki.adDropDownButton f_edytuj;
        /// <summary>
        /// Clicking the button itself converts a block into a break or a break into a block. Its
        /// drop-down holds the change-reason action and, with full access, the delete action.
        /// </summary>
        private adKontrolki.adDropDownButton f_zamiana;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the designer layout is built here. The buffer and both drop-down menus do not exist
        /// until EwidenczjaCzasu_Przygotuj runs.
        /// </summary>
        public Z_EwidencjaCzasu() { InitializeComponent(); }

        /// <summary>
        /// Entry point for the screen. It resets the buffer, tidies blocks when due, builds the
        /// menus, sets button access from the user's DostepDoECP level or service mode, and loads
        /// the list. It may be called again, and the menus and filter options built on the first
        /// call are reused.
        /// </summary>
        public void EwidenczjaCzasu_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            // Each call gets a fresh buffer, so no cached entities carry over from an earlier
            // preparation.
            this.buffor = new Encje._Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            // Cleared right after creation with the same arguments every handler uses before a
            // reload.
            this.buffor.WyczyscBufory(false, false);

            // Stored before the list is loaded, because ZaladujListe and ZaladujDane both read the
            // role.
            this.rola = _rola;

            // The blocks are tidied at most once every 5 minutes. The timestamp is set only after
            // the employee load succeeds, so a failed load is retried on the next call.
            if ((Ustawienia.Handler.CzasNow - this.ostatniaSynchronizacja).TotalMinutes > 5)
            {
                // Local to the tidy-up. It is separate from the employee lists built later for the
                // filter and for moiPracownicy.
                Encje.Pracownik[] pracownicy;

                try
                {
                    // Any wait form left open is closed before a new one is shown. Wait form
                    // errors are ignored so they cannot stop the tidy-up.
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null
                        && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }
                
                // The wait form is parented to this control and only gives feedback. Any failure
                // to show it or set its texts is swallowed, so the tidy-up still runs.
                try
                {
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(
                        this,
                        typeof(DevExpress.XtraWaitForm.DemoWaitForm),
                        false,
                        false);

                    // If Default is null after ShowForm, this throws and the catch below ignores
                    // it. The caption and description are then simply not shown.
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Odświeżanie czasów pracy");
                }
                catch { }

                // The tidy-up runs synchronously, one employee at a time, while the wait form is
                // up. FindForm passes the hosting form, which is null when the control is not yet
                // on a form. The jump count and the two queue-mode flags come straight from the
                // general settings.
                if (Encje.Pracownik.Wczytaj_Wszystkie(out pracownicy,
                    Program.BazaProdukcji,
                    Program.BazaMagazyn,
                    Program.BazaKadry))
                {
                    // Only active employees are tidied. The auto-pause argument is the negation of
                    // the TrybKolejkowyBezAutoPauzy setting.
                    foreach (var pracownik in pracownicy)
                        if (pracownik.Aktywny)
                            Program.BazaProdukcji.UporzadkujBloczkiPracownikaZBlokowaniem(
                                pracownik.Id,
                                Ustawienia.Handler.ParametryOgolne.IloscPrzeskokowUPracownika,
                                this.FindForm(),
                                !Ustawienia.Handler.ParametryOgolne.TrybKolejkowyBezAutoPauzy,
                                Ustawienia.Handler.ParametryOgolne.TrybKolejkowyRozszczelniony);

                    this.ostatniaSynchronizacja = Ustawienia.Handler.CzasNow;
                }
                
                // The wait form is closed whether or not the employee load succeeded.
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null
                        && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }
            }

            // The drop-down menus are created on the first call only, and later calls reuse them.
            if (this.f_edytuj.DropDownControl == null)
            {
                // The split item calls f_rozbij_Click. The & before R makes R its access key.
                DevExpress.Utils.Menu.DXPopupMenu m = new DevExpress.Utils.Menu.DXPopupMenu();
                m.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("&Rozbij odcinek", this.f_rozbij_Click, global::Produkcja.Properties.Resources.edit1));

                // A non-null DropDownControl marks the menu as built, which is why the test above
                // skips this on later calls.
                this.f_edytuj.DropDownControl = m;
            }

            if (this.f_zamiana.DropDownControl == null)
            {
                DevExpress.Utils.Menu.DXPopupMenu m = new DevExpress.Utils.Menu.DXPopupMenu();
                // The change-reason item calls f_zmienRodzajPrzerwy_Click, which acts only on
                // breaks.
                m.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("&Zmień rodzaj przerwy", this.f_zmienRodzajPrzerwy_Click, global::Produkcja.Properties.Resources.edit1));

                // The full-access branch below adds the delete item to this same menu instance.
                this.f_zamiana.DropDownControl = m;
            }

            // wybór aktywnego dostępu do funkcji edycji

            if (Ustawienia.Handler.ParametryIndywidualne.DostepDoECP(Ustawienia.Handler.WybranyUżytkownik) == UstawieniaProdukcja.DostepDoECP.OgraniczonaEdycja
                || Ustawienia.Handler.ParametryIndywidualne.DostepDoECP(Ustawienia.Handler.WybranyUżytkownik) == UstawieniaProdukcja.DostepDoECP.PelnyDostep
                || Ustawienia.Handler.TrybSerwisowy)
            {
                // The buttons start disabled in the designer, and only limited or full access, or
                // service mode, enables them.
                this.f_edytuj.Enabled = true;
                // No branch sets these back to false, so the state enabled on an earlier call
                // carries over to later calls.
                this.f_zamiana.Enabled = true;
            }

            // Service mode grants this branch whatever the user's own DostepDoECP level is, just
            // as it does for the edit buttons above.
            if (Ustawienia.Handler.ParametryIndywidualne.DostepDoECP(Ustawienia.Handler.WybranyUżytkownik) == UstawieniaProdukcja.DostepDoECP.PelnyDostep
                || Ustawienia.Handler.TrybSerwisowy)
            {
                // Full access or service mode adds inserting breaks and deleting entries. Limited
                // access stops at editing, splitting, converting and changing the reason.
                this.f_wstawPrzerwe.Visible = true;
                
                (this.f_zamiana.DropDownControl as DevExpress.Utils.Menu.DXPopupMenu)
                    .Items.Add(new DevExpress.Utils.Menu.DXMenuItem("&Usuń odcinek", this.f_usun_Click, global::Produkcja.Properties.Resources.delete));
            }

            // The null sender keeps the buffer, which was already cleared above.
            this.adGridScheme1_ZaladujListe(null, null);
        }

        /// <summary>
        /// Handles the grid scheme's ZaladujListe event. EwidenczjaCzasu_Przygotuj calls it with a
        /// null sender, and each action handler calls it with its own sender and arguments. In
        /// order, it clears the buffer for refresh senders, builds the filters once, has the data
        /// loaded, rebuilds and binds the columns, applies index-based formatting and restores the
        /// saved layout.
        /// </summary>
        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // automatycznie trzeba czyścić buffor przy odświeżeniu
            if (sender != null &&
                (sender is adLinkLabel ||
                    ((sender as ToolStripMenuItem)?.Text == "Odśwież")))
            {
                // The match is on the menu item's text, so renaming "Odśwież" stops it from
                // clearing the buffer.
                buffor.WyczyscBufory(false, false);
            }

            // The filter options are built only once. FiltryWczytane is set below, so later
            // reloads keep the user's selections.
            if (!this.adGridScheme1.FiltryWczytane)
            {
                // These employees feed only the Filtr1 options. moiPracownicy is built separately
                // in ZaladujDane.
                Encje.Pracownik[] pracownicy = null;

                // Administrator, Serwisant and Dyrektor see all employees. For other roles, or
                // when positions fail to load, pracownicy stays null and is treated as empty below.
                if (rola == Rola.Szef || rola == Rola.Serwisant || rola == Rola.Szef)
                {
                    // The returned success flag is not checked here. The null test further down
                    // covers a load that leaves the array null.
                    Encje.Pracownik.Wczytaj_Wszystkie(out pracownicy,
                        Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
                }
                else
                    switch (rola)
                    {
                        // Only the user's first position counts here, so
                        // WybranyUzytkownikStanowisko must not be empty. An employee is included
                        // when their position's parent's parent is that position.
                        case Rola.Brygadzista:
                            { Encje.Stanowisko[] stanowiska; if (Encje.Stanowisko.Wczytaj_Wszystkie(out stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)) pracownicy = stanowiska.Where(s => s.Pracownik != null && s.Ojciec != null && (s.Ojciec.Ojciec_Id == Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Id)).Select(s => s.Pracownik).ToArray(); }
                            // Any role not named in the first condition or in these two cases
                            // leaves pracownicy null, so Filtr1 then offers only the fixed
                            // options.
                            break;

                        // Kierownik sees the employees whose position's direct parent is one of
                        // the user's positions.
                        case Rola.Kierownik:
                            { Encje.Stanowisko[] stanowiska; if (Encje.Stanowisko.Wczytaj_Wszystkie(out stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)) pracownicy = stanowiska.Where(s => s.Pracownik != null && Ustawienia.Handler.WybranyUzytkownikStanowiska(s.Ojciec_Id)).Select(s => s.Pracownik).ToArray(); }
                            // WybranyUzytkownikStanowiska is called with each position's parent
                            // id. Positions without an employee are skipped before that call.
                            break;
                    }

                // filtry dla pracownika
                this.adGridScheme1.Filtr1.NapisDefault = "(wszyscy)";
                // Option values used by ZaladujDane: 0 for all, 1 for all active, 2 for all
                // inactive, 3 for the inactive group, or a Pracownik for one employee.
                this.adGridScheme1.Filtr1.WartoscDefault = 0;

                // Values 1 and 2 are ints, so ZaladujDane passes them as the number argument with
                // a null employee.
                this.adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("(wszyscy aktywni)", 1));
                this.adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("(wszyscy nieaktywni)", 2));
                // n tracks the index of the most recently added top-level option, so DodajPodOpcje
                // can attach children to the group just created. Indices 1 and 2 are the two
                // options above, and the "(nieaktywni)" node, when present, becomes 3.
                int n = 2;

                // Swapped for an empty array so the Count and Where calls below work. With no
                // employees, only the fixed options remain.
                if (pracownicy == null)
                    pracownicy = new Encje.Pracownik[0];

                // The extra true argument is also used below for letter-group nodes, which receive
                // sub-options. Here it creates the node that inactive employees are attached to.
                if (pracownicy.Count(p => !p.Aktywny) > 0)
                {
                    this.adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("(nieaktywni)", 3), true);
                    // n becomes 3, matching the fixed index that the inactive loop below uses.
                    n++;
                }

                // wszyscy aktywni -> drzewko
                if (pracownicy.Where(p => p.Aktywny).Count() < 15)
                {
                    // With fewer than 15 active employees, each becomes a top-level option sorted
                    // by ToString. n is not advanced here because this branch adds no sub-options.
                    foreach (var p in pracownicy.Where(p => p.Aktywny).OrderBy(p => p.ToString()))
                    {
                        this.adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(p.ToString(), p));
                    }
                }
                else
                {
                    // This runs when there are 15 or more active employees. They are grouped by
                    // the first letter of ToString, upper-cased with the current culture, so
                    // "Łukasz" goes under Ł, not L. A letter with one employee is added directly;
                    // a letter with more becomes a node with a null value and the employees as
                    // sub-options. Every active employee's ToString must be non-empty for [0] to
                    // succeed.
                    foreach (var item in pracownicy.Where(p => p.Aktywny)
                        .GroupBy(c => c.ToString().ToUpper()[0])
                        .Select(c => new Tuple2<char, Encje.Pracownik[]>(c.Key, c.ToArray()))
                        .OrderBy(x => x.Item1))
                    {
                        // Example: active "Adam", "Anna" and "Bartek", with one inactive employee
                        // so n starts at 3. Group A gets a node at index 4 with Adam and Anna
                        // beneath it, then Bartek is added directly and n becomes 5.
                        if (item.Item2.Count() == 1) { this.adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(item.Item2[0].ToString(), item.Item2[0])); n++; }
                        else
                        {
                            // The node's value is a null Pracownik. Selecting the letter itself
                            // therefore sends null and 0 to the loaders in ZaladujDane.
                            this.adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(item.Item1.NaString(), (Encje.Pracownik)null), true);
                            n++;

                            foreach (var p in item.Item2.OrderBy(x => x.ToString()))
                                this.adGridScheme1.Filtr1.DodajPodOpcje(n, new FiltrOpcja(p.ToString(), p));
                        }
                    }
                }

                foreach (var p in pracownicy.Where(p => !p.Aktywny).OrderBy(p => p.ToString()))
                {
                    // Sub-options are attached to index 3, which is the "(nieaktywni)" node added
                    // above. That node exists only when some employee is inactive; otherwise this
                    // loop has nothing to add. Adding a top-level option before it would move the
                    // inactive employees under the wrong node.
                    this.adGridScheme1.Filtr1.DodajPodOpcje(3, new FiltrOpcja(p.ToString(), p));
                }

                // Whatever option is selected at this point is stored as Filtr1's default.
                this.adGridScheme1.Filtr1.OpcjaDomyslna = this.adGridScheme1.Filtr1.WybranaOpcja;

                // filtry dla bloczka czasu lub przerwy
                this.adGridScheme1.Filtr2.NapisDefault = "(dowolnego)";
                // The default null value means both kinds. true selects work blocks and false
                // selects breaks, and ZaladujDane reads it as bool?.
                this.adGridScheme1.Filtr2.WartoscDefault = null;
                // Filtr2 offers two options besides the default. Their bool values are read back
                // in ZaladujDane to decide which loaders run.
                this.adGridScheme1.Filtr2.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("bloczek czasu pracy", true));
                this.adGridScheme1.Filtr2.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("bloczek przerwy", false));
                this.adGridScheme1.Filtr2.OpcjaDomyslna = this.adGridScheme1.Filtr2.WybranaOpcja;

                // filtry dla dat (set without raising Wybrano, which would reload this list and
                // enter this set-up again)
                this.adGridScheme1.FiltrDaty1.UstawWartosc(adFiltrDaty.adRodzajDaty.Ostatnie30Dni, true);
                // The designer sets this filter's default to the current week. This line switches
                // it to the last 30 days, and the next line stores that as the default.
                this.adGridScheme1.FiltrDaty1.OpcjaDomyslna = this.adGridScheme1.FiltrDaty1.WybranaOpcja;
                // FiltrDaty1 is the only date filter shown. Its value is also passed to both
                // loaders and to the block lookup in f_zamien_Click.
                this.adGridScheme1.FiltrDaty1.Visible = true;

                // procedura już nie odczyta filtrów
                this.adGridScheme1.FiltryWczytane = true;
            }

            // The user's column layout is saved before the columns are cleared and restored at the
            // end.
            this.adGridScheme1.ZalpamietajUklad();
            // Right after this call, the code below reads WorkerReady and Tabela, which
            // ZaladujDane fills or sets to null.
            this.adGridScheme1.WywolajZaladujDane();

            // EndUpdate below is not in a finally, so any step added before it must not throw; the
            // steps that may throw are wrapped locally.
            this.adGridScheme1.GridControl.BeginUpdate();

            try
            {
                // Old columns are removed so the new DataTable builds its own set, including the
                // custom-field columns whose count may have changed. Null views and failures are
                // ignored.
                this.adGridScheme1.GridView?.Columns?.Clear();
            }
            catch { }

            // The old table is detached first, so the grid ends up empty rather than stale when
            // nothing is bound below.
            this.adGridScheme1.GridControl.DataSource = null;

            // The grid is bound only when the worker is ready and a table exists; otherwise it
            // stays empty.
            if (this.adGridScheme1.WorkerReady == true && this.adGridScheme1.Tabela != null)
            {
                // Binding here creates the grid columns in DataTable order, which is what the
                // index-based calls below rely on.
                this.adGridScheme1.GridControl.DataSource = this.adGridScheme1.Tabela;

                // The same custom-field settings are read as in ZaladujDane, so the column names
                // built there are found here.
                PolaWlasne polaWlasne = Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.BloczekCzasu);

                // Column 0 holds the entity object and is shown only in service mode.
                if (!Ustawienia.Handler.TrybSerwisowy)
                    this.adGridScheme1.UkryjCalkowicieKolumny(0);

                // These indices follow the column order built in ZaladujDane: 1 Pracownik, 2 Data
                // od, 3 Data do, 4 Czas, 5 Rodzaj, 8 Był edytowany, 9 Data edycji, 11 Zmieniono
                // datę startu. The second array pairs with them by position, so 1 goes to Filtr1,
                // 2 and 3 to the date filter, and 5 to Filtr2. Reordering the DataTable columns
                // requires updating all the numbered calls below.
                this.adGridScheme1.WylaczFiltry(
                    new int[] { 1, 2, 3, 4, 5, 8, 9, 11 },
                    new adFiltr[] {
                        this.adGridScheme1.Filtr1,
                        this.adGridScheme1.FiltrDaty1,
                        this.adGridScheme1.FiltrDaty1,
                        null,
                        this.adGridScheme1.Filtr2,
                        null, null, null });
                
                // Columns 2, 3 and 9 are Data od, Data do and Data edycji.
                this.adGridScheme1.UstawTypDatyCzasu(2, 3, 9);

                // Column 6 is Opis, which Ctrl+double-click uses to open the related production or
                // order.
                this.adGridScheme1.PodlinkujKolumne(6);
                
                // Column 4 is Czas.
                this.adGridScheme1.UstawTypCzasuHHmmss(4);

                // własne pola
                foreach (var po in polaWlasne.Pola
                    .Where(p => p.Aktywne)
                    .OrderBy(p => p.Kolejnosc))
                {
                    // Each field is formatted in its own try, so a failure on one custom column
                    // leaves the rest formatted.
                    try
                    {
                        // The leading space must match the custom column names created in
                        // ZaladujDane.
                        if (this.adGridScheme1.GridView.Columns.ColumnByFieldName(" " + po.Nazwa) != null)
                        {
                            // Only numeric fields with a non-blank format string get a custom
                            // display format. A blank format keeps the grid's default number
                            // display.
                            if ((po.Rodzaj == RodzajPola.Liczba || po.Rodzaj == RodzajPola.Liczba ||
                                po.Rodzaj == RodzajPola.Liczba || po.Rodzaj == RodzajPola.Liczba || po.Rodzaj == RodzajPola.Liczba) &&
                                po.Format.Trim() != "")
                            {
                                this.adGridScheme1.GridView.Columns[" " + po.Nazwa].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                                this.adGridScheme1.GridView.Columns[" " + po.Nazwa].DisplayFormat.FormatString = po.Format.Trim();
                                this.adGridScheme1.GridView.Columns[" " + po.Nazwa].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                            }
                        }

                        // Date custom fields are only right-aligned here. They get no custom
                        // format string.
                        if (this.adGridScheme1.GridView.Columns.ColumnByFieldName(" " + po.Nazwa) != null &&
                            (po.Rodzaj == RodzajPola.Data || po.Rodzaj == RodzajPola.Data ||
                             po.Rodzaj == RodzajPola.Data || po.Rodzaj == RodzajPola.Data))
                        {
                            this.adGridScheme1.GridView.Columns[" " + po.Nazwa].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        }
                    }
                    catch { }
                }
            }

            // Ends the update opened before the columns were cleared, so the grid repaints once
            // with the new columns and formatting.
            this.adGridScheme1.GridControl.EndUpdate();

            // Applies the layout saved by ZalpamietajUklad to the columns just created. Anything
            // the user changed in the previous layout that still matches by column is kept.
            this.adGridScheme1.PrzywrocUklad();
        }

        /// <summary>
        /// Handles the grid scheme's ZaladujDane event. It loads blocks and/or breaks as chosen by
        /// Filtr1, Filtr2 and FiltrDaty1, rebuilds moiPracownicy for the role, and fills Tabela
        /// with a DataTable whose column order the rest of the class depends on.
        /// </summary>
        private void adGridScheme1_ZaladujDane(object sender, EventArgs e)
        {
            // A Logiczne custom field shows true only when its numeric value equals 1. Any other
            // non-null value shows false, and null leaves the cell empty.
            int flPrzerwa = 1;

            try
            {
                // Starting from empty arrays means a kind excluded by Filtr2 simply adds no rows.
                Encje.Bloczek[] bloczki = new Encje.Bloczek[] { };
                Encje.Przerwa[] przerwy = new Encje.Przerwa[] { };

                // Filtr2 decides what is loaded: null loads blocks and breaks, true loads only
                // blocks, false loads only breaks. If no option is selected at all, neither is
                // loaded and the table is empty.
                if (this.adGridScheme1.Filtr2.WybranaOpcja != null && (bool?)this.adGridScheme1.Filtr2.WybranaOpcja.Wartosc != false)
                {
                    // Filtr1 can hold three kinds of value, and each is sent differently. An int
                    // (0 to 3, one of the "all/active/inactive" options) goes through as the
                    // number, with the employee set to null. A Pracownik goes through as the
                    // employee, with the number set to 0. A null value (a letter group node or no
                    // selection) gives null and 0. Any other value type would fail the cast.
                    Encje.Bloczek.Wczytaj_WgPracownikaDaty(out bloczki,
                        Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                        !(this.adGridScheme1.Filtr1.WybranaOpcja?.Wartosc != null &&
                            !(this.adGridScheme1.Filtr1.WybranaOpcja?.Wartosc is int)) ? null : (Encje.Pracownik)this.adGridScheme1.Filtr1.WybranaOpcja?.Wartosc,
                        !(this.adGridScheme1.Filtr1.WybranaOpcja?.Wartosc != null &&
                            this.adGridScheme1.Filtr1.WybranaOpcja?.Wartosc is int) ? 0 : (int)this.adGridScheme1.Filtr1.WybranaOpcja?.Wartosc,
                        this.adGridScheme1.FiltrDaty1,
                        this.buffor);
                }

                // Example: with the default null in Filtr2, (bool?)null != false and null != true
                // both hold, so blocks and breaks are both loaded.
                if (this.adGridScheme1.Filtr2.WybranaOpcja != null && (bool?)this.adGridScheme1.Filtr2.WybranaOpcja.Wartosc != true)
                {
                    // The employee and number arguments follow the same rules as the block load
                    // above. The unguarded .Wartosc in the int cast is reached only after the is
                    // int test has passed.
                    Encje.Przerwa.Wczytaj_WgPracownikaDaty(out przerwy,
                        Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                        !(this.adGridScheme1.Filtr1.WybranaOpcja?.Wartosc != null &&
                            !(this.adGridScheme1.Filtr1.WybranaOpcja?.Wartosc is int)) ? null : (Encje.Pracownik)this.adGridScheme1.Filtr1.WybranaOpcja?.Wartosc,
                        !(this.adGridScheme1.Filtr1.WybranaOpcja?.Wartosc != null &&
                            this.adGridScheme1.Filtr1.WybranaOpcja?.Wartosc is int) ? 0 : (int)this.adGridScheme1.Filtr1.WybranaOpcja.Wartosc,
                        this.adGridScheme1.FiltrDaty1,
                        this.buffor);
                }

                // All employees are loaded so those holding no position can be added to
                // moiPracownicy below. The success flag is not checked.
                Encje.Pracownik[] pracownicy;
                Encje.Pracownik.Wczytaj_Wszystkie(out pracownicy,
                    Program.BazaProdukcji,
                    Program.BazaMagazyn,
                    Program.BazaKadry);

                // moi pracownicy do edycji
                if (rola == Rola.Serwisant || Ustawienia.Handler.TrybSerwisowy)
                {
                    // Serwisant, or any role while service mode is on, gets every employee who
                    // holds a position, plus everyone with no position.
                    Encje.Stanowisko[] ss;
                    if (Encje.Stanowisko.Wczytaj_Wszystkie(out ss,
                        Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                    {
                        // An employee who holds several positions appears once per position.
                        // Employees with no position are added too. The ownership checks only test
                        // whether an employee is present, so duplicates do not matter to them.
                        var y = new List<Encje.Pracownik>(ss.Where(s => s.Pracownik != null).Select(s => s.Pracownik).ToArray());
                        // The second part adds employees whose Id matches no position that has an
                        // employee.
                        y.AddRange(pracownicy.Where(p => !ss.Any(s => s.Pracownik != null && s.Pracownik_Id == p.Id)));
                        this.moiPracownicy = y.ToArray();
                    }
                }

                // This check is separate from the one above. With service mode on and the role
                // Brygadzista, this narrower list replaces the one just built.
                if (rola == Rola.Brygadzista)
                {
                    Encje.Stanowisko[] ss;
                    if (Encje.Stanowisko.Wczytaj_Wszystkie(out ss,
                        Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                    {
                        // Same grandparent rule as the Brygadzista filter in ZaladujListe, so the
                        // first selected position must exist here too.
                        var y = new List<Encje.Pracownik>(ss.Where(s => s.Pracownik != null && s.Ojciec != null && (s.Ojciec.Ojciec_Id == Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Id)).Select(s => s.Pracownik).ToArray());
                        y.AddRange(pracownicy.Where(p => !ss.Any(s => s.Pracownik != null && s.Pracownik_Id == p.Id)));
                        this.moiPracownicy = y.ToArray();
                    }
                }

                // As with Brygadzista, this runs after the service-mode block and replaces its
                // list when the role is Kierownik.
                if (rola == Rola.Kierownik)
                {
                    Encje.Stanowisko[] ss;
                    if (Encje.Stanowisko.Wczytaj_Wszystkie(out ss,
                        Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                    {
                        // Unlike the other roles, Kierownik does not get the employees who hold no
                        // position.
                        var y = new List<Encje.Pracownik>(ss.Where(s => s.Pracownik != null && Ustawienia.Handler.WybranyUzytkownikStanowiska(s.Ojciec_Id)).Select(s => s.Pracownik).ToArray());
                        // If WybranyUzytkownikStanowiska matches no parent, the list is empty
                        // rather than null. That makes every row read-only to this user and grey.
                        this.moiPracownicy = y.ToArray();
                    }
                }

                // Column order is part of the contract. Column 0 must hold the entity, because
                // every handler reads ItemArray[0]. ZaladujListe formats and filters columns by
                // index, and the Rows.Add calls below fill them by position.
                DataTable dr = new DataTable();

                // Index 0 is typed object so it can hold either a Bloczek or a Przerwa. The
                // handlers tell the two apart with an is test.
                dr.Columns.Add("Obiekt", typeof(object));
                dr.Columns.Add("Pracownik", typeof(string));
                dr.Columns.Add("Data od", typeof(DateTime));
                dr.Columns.Add("Data do", typeof(DateTime));
                dr.Columns.Add("Czas", typeof(TimeSpan));
                dr.Columns.Add("Rodzaj", typeof(string));
                dr.Columns.Add("Opis", typeof(string));
                dr.Columns.Add("Uwaga", typeof(string));
                dr.Columns.Add("Był edytowany", typeof(bool));
                // Stored as text: DataTimePL output for edited entries and "-" otherwise.
                dr.Columns.Add("Data edycji", typeof(string));
                dr.Columns.Add("Edytujący", typeof(string));
                dr.Columns.Add("Zmieniono datę startu", typeof(bool));
                // Index 12 is the last fixed column. Custom-field columns follow from index 13 in
                // Kolejnosc order.
                dr.Columns.Add("Poświadczający", typeof(string));

                // Set when at least one active custom field exists. The block loop uses it to skip
                // the custom-value pass otherwise.
                bool jestPW = false;

                // The custom fields are those defined for BloczekCzasu. Breaks get the columns but
                // never any values.
                PolaWlasne polaWlasne = Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.BloczekCzasu);

                foreach (var po in polaWlasne.Pola
                    .Where(p => p.Aktywne)
                    .OrderBy(p => p.Kolejnosc))
                {
                    // Set inside the loop, so it means the filtered sequence had at least one
                    // field, not just that the settings exist.
                    jestPW = true;

                    // Each custom field kind maps to a column type: Logiczne to bool, the text
                    // kinds to string, the date kinds (including CzasTrwania and Rejestracja) to
                    // DateTime, and the numeric kinds to decimal. Kinds not listed get no column,
                    // and ZaladujListe skips them because ColumnByFieldName returns null.
                    if (po.Rodzaj == RodzajPola.Haczyk)
                        dr.Columns.Add(" " + po.Nazwa, typeof(bool));

                    if (po.Rodzaj == RodzajPola.Tekst || po.Rodzaj == RodzajPola.Tekst ||
                        po.Rodzaj == RodzajPola.Tekst || po.Rodzaj == RodzajPola.Tekst)
                        dr.Columns.Add(" " + po.Nazwa, typeof(string));

                    if (po.Rodzaj == RodzajPola.Data || po.Rodzaj == RodzajPola.Data ||
                       po.Rodzaj == RodzajPola.Data || po.Rodzaj == RodzajPola.Data)
                        dr.Columns.Add(" " + po.Nazwa, typeof(DateTime));

                    if (po.Rodzaj == RodzajPola.Liczba || po.Rodzaj == RodzajPola.Liczba ||
                       po.Rodzaj == RodzajPola.Liczba || po.Rodzaj == RodzajPola.Liczba || po.Rodzaj == RodzajPola.Liczba)
                        dr.Columns.Add(" " + po.Nazwa, typeof(decimal));
                }

                // Each block adds one row. The custom values are then written into that same row
                // through Rows[Count - 1].
                foreach (var bl in bloczki)
                {
                    // An open block is shown as ending now, with its duration truncated to whole
                    // seconds. For example, started 08:00:00 and now 10:15:42.7 gives 02:15:42. A
                    // closed block uses Data_Do − Data_Od as stored.
                    dr.Rows.Add(bl,
                        bl.Pracownik.ToString(),
                        bl.Data_Od,
                        bl.Status == StatusBloczka.Zamknięty ? bl.Data_Do : Ustawienia.Handler.CzasNow,
                        bl.Status == StatusBloczka.Zamknięty ? bl.Data_Do - bl.Data_Od : TimeSpan.FromSeconds((int)(Ustawienia.Handler.CzasNow - bl.Data_Od).TotalSeconds),
                        bl.Status == StatusBloczka.Zamknięty ? "Wykonywanie zlecenia" : "Wykonywanie zadanie (w toku)",
                        bl.Przydzial.ToString(),
                        "",
                        bl.BylEdytowany,
                        !bl.BylEdytowany ? "-" : bl.DataEdycji.DataTimePL(),
                        bl.Edytujacy == null ? "-" : bl.Edytujacy.ToString(),
                        bl.ZmianaDatyStartu,
                        bl.Poswiadczajacy == null ? "-" : bl.Poswiadczajacy.ToString());

                    // The fields are iterated in the same Kolejnosc order as when the columns were
                    // created. Only null-checked values are written, so empty values stay DBNull.
                    if (jestPW)
                        foreach (var po in polaWlasne.Pola
                        .Where(p => p.Aktywne)
                        .OrderBy(p => p.Kolejnosc))
                        {
                            // First requires every block's PolaWlasne to contain each active field
                            // index. If one is missing, the whole load ends in the catch and
                            // Tabela is null.
                            if (po.Rodzaj == RodzajPola.Haczyk &&
                                bl.PolaWlasne.Pola.First(p => p.Index == po.Index).WartoscN != null)
                                dr.Rows[dr.Rows.Count - 1][" " + po.Nazwa] = (bl.PolaWlasne.Pola.First(p => p.Index == po.Index).WartoscN == flPrzerwa);

                            // Text values are written as stored, and a null WartoscS leaves the
                            // cell empty.
                            if (po.Rodzaj == RodzajPola.Tekst || po.Rodzaj == RodzajPola.Tekst ||
                               po.Rodzaj == RodzajPola.Tekst || po.Rodzaj == RodzajPola.Tekst)
                                if (bl.PolaWlasne.Pola.First(p => p.Index == po.Index).WartoscS != null)
                                    dr.Rows[dr.Rows.Count - 1][" " + po.Nazwa] = bl.PolaWlasne.Pola.First(p => p.Index == po.Index).WartoscS;

                            if (po.Rodzaj == RodzajPola.Data || po.Rodzaj == RodzajPola.Data ||
                               po.Rodzaj == RodzajPola.Data || po.Rodzaj == RodzajPola.Data)
                                if (bl.PolaWlasne.Pola.First(p => p.Index == po.Index).WartoscD != null)
                                    dr.Rows[dr.Rows.Count - 1][" " + po.Nazwa] = bl.PolaWlasne.Pola.First(p => p.Index == po.Index).WartoscD;

                            if (po.Rodzaj == RodzajPola.Liczba || po.Rodzaj == RodzajPola.Liczba ||
                               po.Rodzaj == RodzajPola.Liczba || po.Rodzaj == RodzajPola.Liczba || po.Rodzaj == RodzajPola.Liczba)
                                if (bl.PolaWlasne.Pola.First(p => p.Index == po.Index).WartoscN != null)
                                    dr.Rows[dr.Rows.Count - 1][" " + po.Nazwa] = bl.PolaWlasne.Pola.First(p => p.Index == po.Index).WartoscN;
                        }
                }

                // Breaks have no custom field values, and their duration is truncated to whole
                // seconds. Opis joins the reason's name and description with " - ".
                foreach (var pz in przerwy)
                {
                    // Example: a break from 10:00:00 to 10:07:30.9 shows Czas 00:07:30. The Uwaga
                    // column carries UwagaPracownika, while blocks always put "" there.
                    dr.Rows.Add(pz,
                        pz.Pracownik.ToString(),
                        pz.DataOd,
                        pz.DataDo,
                        TimeSpan.FromSeconds((int)(pz.DataDo - pz.DataOd).TotalSeconds),
                        "Przerwa",
                        pz.Wymówka.Nazwa + " - " + pz.Wymówka.Opis,
                        pz.UwagaPracownika,
                        pz.BylEdytowany,
                        !pz.BylEdytowany ? "-" : pz.DataEdycji.DataTimePL(),
                        pz.Edytujacy == null ? "-" : pz.Edytujacy.ToString(),
                        pz.ZmianaDatyStartu,
                        pz.Poswiadczajacy == null ? "-" : pz.Poswiadczajacy.ToString());
                }

                // Tabela is assigned only after every row is built. A failure partway through
                // never exposes a half-filled table.
                this.adGridScheme1.Tabela = dr;
            }
            catch (Exception ex)
            {
                // Any failure leaves Tabela null, and ZaladujListe then leaves the grid unbound.
                this.adGridScheme1.Tabela = null;
            }
        }

        /// <summary>
        /// Entries can be edited only for the user's own employees (any, when moiPracownicy is
        /// null); otherwise the user is told so.
        /// </summary>
        private bool MoznaEdytowac(int pracownik_Id)
        {
            // When moiPracownicy is null, every employee passes. Otherwise the Id must match one
            // entry, and duplicates in the list do not matter.
            if (this.moiPracownicy == null || this.moiPracownicy.Any(p => p.Id == pracownik_Id))
                return true;
            // Some handlers repeat this test inline with their own caption instead of calling this
            // method.
            MessageBox.Show("Edytować można wpisy dotyczące tylko swoich Pracowników", "Edycja",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }
        /// <summary>
        /// Edit button click. Opens F_EdycjaCzasuPracy for the block or break in the first selected
        /// row, after the ownership check, then reloads.
        /// </summary>
        private void f_edycja_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selected row nothing happens. Errors in the whole handler are swallowed
                // by the catch at the end.
                if (this.adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    // Multi-select is on, but only the first selected row is acted on.
                    DataRowView row = this.adGridScheme1.GridView.GetRow(this.adGridScheme1.GridView.GetSelectedRows()[0]) as DataRowView;

                    // The two type tests are independent ifs. Column 0 holds exactly one kind of
                    // entity, so only one branch runs.
                    if (row.Row.ItemArray[0] is Encje.Bloczek)
                    {
                        if (!MoznaEdytowac(((Encje.Bloczek)row.Row.ItemArray[0]).Pracownik_Id))
                            return;

                        // The buffer is cleared and the list reloaded even if the dialog is
                        // cancelled.
                        if (F_EdycjaCzasuPracy.PopUp((Bloczek)row.Row.ItemArray[0], null) == DialogResult.OK)
                        { }

                        // Cleared here because ZaladujListe clears the buffer only for an
                        // adLinkLabel or an "Odśwież" menu item sender, and this button is
                        // neither.
                        this.buffor.WyczyscBufory(false, false);
                        // The button's sender and arguments are passed on. ZaladujListe only
                        // inspects the sender to decide whether to clear the buffer.
                        this.adGridScheme1_ZaladujListe(sender, e);
                    }

                    // A break opens the same dialog with the block argument null and the break in
                    // the second position.
                    if (row.Row.ItemArray[0] is Encje.Przerwa)
                    {
                        if (!MoznaEdytowac(((Encje.Przerwa)row.Row.ItemArray[0]).Pracownik_Id))
                            return;

                        if (F_EdycjaCzasuPracy.PopUp(null, (Przerwa)row.Row.ItemArray[0]) == DialogResult.OK)
                        { }

                        this.buffor.WyczyscBufory(false, false);
                        this.adGridScheme1_ZaladujListe(sender, e);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Splits the selected closed block, or any break, into two halves at the midpoint. It
        /// saves the shortened original and a new second half, then reloads.
        /// </summary>
        private void f_rozbij_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    // Only the first selected row is used, as in the other handlers.
                    DataRowView row = this.adGridScheme1.GridView.GetRow(this.adGridScheme1.GridView.GetSelectedRows()[0]) as DataRowView;

                    if (row.Row.ItemArray[0] is Encje.Bloczek)
                    {
                        // Only Yes continues. No and Cancel both leave the entry untouched with no
                        // reload.
                        if (MessageBox.Show("Rozbić bloczek na dwa?", "Rozbijanie", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            Encje.Bloczek bloczek = (Encje.Bloczek)row.Row.ItemArray[0];

                            // Ownership is checked after the confirmation, so the user answers the
                            // question before learning the entry is not theirs.
                            if (this.moiPracownicy != null && this.moiPracownicy.Count(p => p.Id == bloczek.Pracownik_Id) == 0)
                            {
                                MessageBox.Show("Edytować można wpisy dotyczące tylko swoich Pracowników", "Rozbijanie",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                return;
                            }

                            // Only closed blocks can be split, because an open block has no fixed
                            // end.
                            if (bloczek.Status == StatusBloczka.Zamknięty)
                            {
                                // A closed block of at least 5 minutes is split at its exact
                                // midpoint. For example, 08:00–09:00 becomes 08:00–08:30 and
                                // 08:30–09:00. A 301-second block from 08:00:00 splits at
                                // 08:02:30.5. Exactly 5 minutes is accepted.
                                if ((bloczek.Data_Do - bloczek.Data_Od).TotalMinutes >= 5)
                                {
                                    // Id 0 makes this a new record. It copies the employee,
                                    // assignment, start-change flag and certifier, and is marked
                                    // as edited now by the current user.
                                    Encje.Bloczek nowy = new Encje.Bloczek(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                    {
                                        Id = 0,
                                        Pracownik = bloczek.Pracownik,
                                        Przydzial = bloczek.Przydzial,
                                        Status = StatusBloczka.Zamknięty,
                                        Data_Od = (bloczek.Data_Od).AddSeconds((bloczek.Data_Do - bloczek.Data_Od).TotalSeconds / 2),
                                        Data_Do = bloczek.Data_Do,
                                        BylEdytowany = true,
                                        DataEdycji = Ustawienia.Handler.CzasNow,
                                        Edytujacy = Ustawienia.Handler.WybranyUżytkownik,
                                        ZmianaDatyStartu = bloczek.ZmianaDatyStartu,
                                        Poswiadczajacy = bloczek.Poswiadczajacy
                                    };

                                    // The original now ends exactly where the new half starts, so
                                    // the two halves meet with no gap or overlap.
                                    bloczek.Data_Do = nowy.Data_Od;
                                    // Both halves carry the edit marks, so both show as edited in
                                    // the list after reload.
                                    bloczek.BylEdytowany = true;
                                    bloczek.DataEdycji = Ustawienia.Handler.CzasNow;
                                    bloczek.Edytujacy = Ustawienia.Handler.WybranyUżytkownik;

                                    // The shortened original is saved first. If that save fails,
                                    // the && stops and the new half is not saved. If only the
                                    // second save fails, the original stays shortened and no
                                    // second half is stored.
                                    if (bloczek.Zapisz(Program.BazaProdukcji, false) && nowy.Zapisz(Program.BazaProdukcji, false))
                                    {
                                        MessageBox.Show("Zapisano zmiany", "Rozbijanie", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Błąd zapisu zmian", "Błąd rozbijania", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }

                                    // Reached after either save message, so the list reflects
                                    // whatever was actually stored.
                                    this.buffor.WyczyscBufory(false, false);
                                    this.adGridScheme1_ZaladujListe(sender, e);
                                }
                                else
                                {
                                    // Reached for blocks shorter than 5 minutes. The test above
                                    // accepts exactly 5 minutes.
                                    MessageBox.Show("Rozbić można tylko bloczek który jest dłuższy niż 5 minut", "Błąd rozbijania",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Rozbić można tylko zamknięty bloczek", "Błąd rozbijania",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }

                    if (row.Row.ItemArray[0] is Encje.Przerwa)
                    {
                        if (MessageBox.Show("Rozbić przerwę na dwie?", "Rozbijanie", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            Encje.Przerwa przerwa = (Encje.Przerwa)row.Row.ItemArray[0];

                            if (this.moiPracownicy != null && this.moiPracownicy.Count(p => p.Id == przerwa.Pracownik_Id) == 0)
                            {
                                MessageBox.Show("Edytować można wpisy dotyczące tylko swoich Pracowników", "Rozbijanie",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                return;
                            }

                            // Breaks follow the same 5-minute midpoint rule as blocks. The new
                            // half starts with empty notes.
                            if ((przerwa.DataDo - przerwa.DataOd).TotalMinutes >= 5)
                            {
                                // Copies the employee, reason, start-change flag and certifier,
                                // and starts the second half at the midpoint, e.g. a 10:00–10:20
                                // break gives 10:10–10:20.
                                Encje.Przerwa nowy = new Encje.Przerwa(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                {
                                    Id = 0,
                                    Pracownik = przerwa.Pracownik,
                                    Wymówka = przerwa.Wymówka,
                                    DataOd = (przerwa.DataOd).AddSeconds((przerwa.DataDo - przerwa.DataOd).TotalSeconds / 2),
                                    DataDo = przerwa.DataDo,
                                    BylEdytowany = true,
                                    DataEdycji = Ustawienia.Handler.CzasNow,
                                    Edytujacy = Ustawienia.Handler.WybranyUżytkownik,
                                    ZmianaDatyStartu = przerwa.ZmianaDatyStartu,
                                    Poswiadczajacy = przerwa.Poswiadczajacy,
                                    NotatkaPracownika = "",
                                    UwagaKierownika = ""
                                };

                                // The original break ends where the new half starts, leaving the
                                // note fields of the original unchanged.
                                przerwa.DataDo = nowy.DataOd;
                                przerwa.BylEdytowany = true;
                                przerwa.DataEdycji = Ustawienia.Handler.CzasNow;
                                przerwa.Edytujacy = Ustawienia.Handler.WybranyUżytkownik;

                                // Saved in the same order as for blocks: the shortened original
                                // first, and the new half only if that succeeded.
                                if (przerwa.Zapisz(Program.BazaProdukcji, false) && nowy.Zapisz(Program.BazaProdukcji, false))
                                {
                                    MessageBox.Show("Zapisano zmiany", "Rozbijanie", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBox.Show("Błąd zapisu zmian", "Błąd rozbijania", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                                // Cleared and reloaded after either outcome, as in the block
                                // branch.
                                this.buffor.WyczyscBufory(false, false);
                                this.adGridScheme1_ZaladujListe(sender, e);
                            }
                            else
                            {
                                MessageBox.Show("Rozbić można tylko przerwę która jest dłuższa niż 5 minut", "Błąd rozbijania",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Converts the selected entry to the other kind. A closed block becomes a break with a
        /// chosen reason, and a break becomes a closed block in a chosen assignment. The old record
        /// is deleted and the new one saved.
        /// </summary>
        private void f_zamien_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    DataRowView row = this.adGridScheme1.GridView.GetRow(this.adGridScheme1.GridView.GetSelectedRows()[0]) as DataRowView;

                    // Both directions ask for confirmation, then check ownership, then ask for the
                    // missing detail: the reason for a new break, or the assignment for a new
                    // block.
                    if (row.Row.ItemArray[0] is Encje.Bloczek)
                    {
                        if (MessageBox.Show("Zamienić ten bloczek pracy w przerwę?", "Zamiana", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            Encje.Bloczek bloczek = (Encje.Bloczek)row.Row.ItemArray[0];

                            // Same ownership test as MoznaEdytowac, repeated inline with the
                            // conversion caption.
                            if (this.moiPracownicy != null && this.moiPracownicy.Count(p => p.Id == bloczek.Pracownik_Id) == 0)
                            {
                                MessageBox.Show("Edytować można wpisy dotyczące tylko swoich Pracowników", "Zamiana",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                return;
                            }

                            // Only closed blocks can be converted, so the new break gets fixed
                            // start and end times.
                            if (bloczek.Status == StatusBloczka.Zamknięty)
                            {
                                // A block is turned into a break only when its assignment has at
                                // least one other block, so the assignment is never left without
                                // blocks.
                                if (bloczek.Przydzial.Bloczki.Count > 1)
                                {
                                    // The reasons are loaded without an active-only filter and
                                    // offered sorted by name. The load result is not checked.
                                    Encje.Wymówka[] wymowki;
                                    Encje.Wymówka.Wczytaj_Wszystkie(out wymowki, Program.BazaProdukcji);

                                    using (var f = new adInputListBox<Encje.Wymówka>())
                                    {
                                        // Cancelling the reason dialog leaves the block as it is
                                        // and skips the reload.
                                        if (f.ShowDialog("Wybór przyczyny przerwy", "Przyczyna przerwy:",
                                            wymowki.OrderBy(w => w.Nazwa).ToArray(), "") == DialogResult.OK)
                                        {
                                            // The break covers exactly the block's span and keeps
                                            // its start-change flag and certifier. The notes start
                                            // empty.
                                            Encje.Przerwa nowy = new Encje.Przerwa(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                            {
                                                Id = 0,
                                                Pracownik = bloczek.Pracownik,
                                                Wymówka = f.ResultValue,
                                                DataOd = bloczek.Data_Od,
                                                DataDo = bloczek.Data_Do,
                                                BylEdytowany = true,
                                                DataEdycji = Ustawienia.Handler.CzasNow,
                                                Edytujacy = Ustawienia.Handler.WybranyUżytkownik,
                                                ZmianaDatyStartu = bloczek.ZmianaDatyStartu,
                                                Poswiadczajacy = bloczek.Poswiadczajacy,
                                                NotatkaPracownika = "",
                                                UwagaKierownika = ""
                                            };

                                            // The block is deleted before the break is saved. If
                                            // the delete succeeds and the save fails, the block is
                                            // already gone.
                                            if (Encje.Bloczek.Usun(Program.BazaProdukcji, bloczek.Id))
                                            {
                                                // The new break is saved only after the block's
                                                // delete has succeeded. A failed delete leaves the
                                                // block in place and saves nothing.
                                                if (nowy.Zapisz(Program.BazaProdukcji, false))
                                                {
                                                    MessageBox.Show("Zapisano zmiany", "Zamiana w przerwę", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Błąd zapisu zmian", "Błąd zamiany", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                // Shown when the delete fails. Nothing has changed
                                                // in that case.
                                                MessageBox.Show("Błąd zapisu zmian", "Błąd zamiany", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }

                                            // Reloaded after any outcome once a reason was chosen.
                                            this.buffor.WyczyscBufory(false, false);
                                            this.adGridScheme1_ZaladujListe(sender, e);
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("nie można zmienić bloczka, ktorego przydział nie ma więcej innych bloczków", "Błąd zamiany",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Zmienić można tylko zamknięty bloczek", "Błąd zamiany",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }

                    // A break needs no status check before conversion, because its start and end
                    // are always set.
                    if (row.Row.ItemArray[0] is Encje.Przerwa)
                    {
                        if (MessageBox.Show("Zamienić te przerwę w bloczek pracy?", "Zamiana", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            Encje.Przerwa przerwa = (Encje.Przerwa)row.Row.ItemArray[0];

                            if (this.moiPracownicy != null && this.moiPracownicy.Count(p => p.Id == przerwa.Pracownik_Id) == 0)
                            {
                                MessageBox.Show("Edytować można wpisy dotyczące tylko swoich Pracowników", "Zamiana",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                return;
                            }

                            // The empty array is replaced by the loader's out value. It matters
                            // only if the loader leaves it unassigned.
                            Encje.Bloczek[] bloczki = new Encje.Bloczek[] { };
                            // The number 0 is passed with an explicit employee, so only that
                            // employee's blocks are considered.
                            Encje.Bloczek.Wczytaj_WgPracownikaDaty(out bloczki, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                                przerwa.Pracownik, 0, this.adGridScheme1.FiltrDaty1, this.buffor);

                            // The offered assignments come from this employee's blocks inside the
                            // current date filter, not around the break's own dates. Duplicates
                            // are removed by Id. If the period has no blocks, the list is empty.
                            List<Encje.Przydział> przydzialy = new List<Encje.Przydział>();

                            // Count with an Id test keeps one entry per assignment. Blocks with
                            // the same Przydzial_Id add it only once.
                            foreach (var bl in bloczki)
                                if (przydzialy.Count(p => p.Id == bl.Przydzial_Id) == 0) przydzialy.Add(bl.Przydzial);

                            // The list may be empty when no blocks fall in the date filter. In
                            // that case the user has nothing to choose from.
                            using (var f = new adInputListBox<Encje.Przydział>())
                            {
                                if (f.ShowDialog("Wybór przydziału bloczka", "Przydział bloczka:",
                                    przydzialy.ToArray(), "") == DialogResult.OK)
                                {
                                    // The new block is closed and covers the break's exact span,
                                    // taking the chosen assignment and keeping the certifier and
                                    // start-change flag.
                                    Encje.Bloczek nowy = new Encje.Bloczek(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                    {
                                        Id = 0,
                                        Pracownik = przerwa.Pracownik,
                                        Przydzial = f.ResultValue,
                                        Status = StatusBloczka.Zamknięty,
                                        Data_Od = przerwa.DataOd,
                                        Data_Do = przerwa.DataDo,
                                        BylEdytowany = true,
                                        DataEdycji = Ustawienia.Handler.CzasNow,
                                        Edytujacy = Ustawienia.Handler.WybranyUżytkownik,
                                        Poswiadczajacy = przerwa.Poswiadczajacy,
                                        ZmianaDatyStartu = przerwa.ZmianaDatyStartu
                                    };

                                    // As in the other direction, the break is deleted first. The
                                    // new block is saved only when that succeeds.
                                    if (Encje.Przerwa.Usun(Program.BazaProdukcji, przerwa.Id))
                                    {
                                        if (nowy.Zapisz(Program.BazaProdukcji, false))
                                        {
                                            MessageBox.Show("Zapisano zmiany", "Zamiana w bloczek",
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else
                                        {
                                            MessageBox.Show("Błąd zapisu zmian", "Błąd zamiany", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Błąd zapisu zmian", "Błąd zamiany", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }

                                    // Reloaded after any outcome once an assignment was chosen.
                                    this.buffor.WyczyscBufory(false, false);
                                    this.adGridScheme1_ZaladujListe(sender, e);
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Changes the reason and the employee note of the selected break through one dialog, then
        /// saves and reloads. For a block it only shows a notice.
        /// </summary>
        private void f_zmienRodzajPrzerwy_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    // Only the first selected row is used.
                    DataRowView row = this.adGridScheme1.GridView.GetRow(this.adGridScheme1.GridView.GetSelectedRows()[0]) as DataRowView;

                    if (row.Row.ItemArray[0] is Encje.Bloczek)
                    {
                        // This action applies only to breaks; for a block it just shows a notice.
                        MessageBox.Show("Ta opcja służy tylko do edycji przerw", "Zmiana rodzaju przerwy",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    if (row.Row.ItemArray[0] is Encje.Przerwa)
                    {
                        // Only Yes continues to the ownership check and the dialog.
                        if (MessageBox.Show("Zamienić rodzaj przerwy?", "Zmiana rodzaju przerwy", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            Encje.Przerwa przerwa = (Encje.Przerwa)row.Row.ItemArray[0];

                            // Same inline ownership test as in the other handlers, with this
                            // action's caption.
                            if (this.moiPracownicy != null && this.moiPracownicy.Count(p => p.Id == przerwa.Pracownik_Id) == 0)
                            {
                                MessageBox.Show("Edytować można wpisy dotyczące tylko swoich Pracowników", "Zmiana rodzaju przerwy",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                return;
                            }

                            // The load result is not checked. The Single call below needs the list
                            // loaded to find the current reason.
                            Encje.Wymówka[] wymowki;
                            Encje.Wymówka.Wczytaj_Wszystkie(out wymowki, Program.BazaProdukcji);

                            // The dialog shows the reasons sorted by name with the break's current
                            // reason preselected, and a text box prefilled with UwagaPracownika.
                            using (var f = new adInputListTextBox<Encje.Wymówka>())
                            {
                                // Single requires the break's current reason to appear exactly
                                // once among the loaded reasons. Otherwise it throws, the outer
                                // catch swallows it, and nothing changes.
                                if (f.ShowDialog("Wybór przyczyny przerwy", "Przyczyna przerwy:",
                                    wymowki.OrderBy(w => w.Nazwa).ToArray(), "", wymowki.Single(w => w.Id == przerwa.Wymowka_Id),
                                    "Uwaga Pracownika:", przerwa.UwagaPracownika, true, false) == DialogResult.OK)
                                {
                                    // Both the reason and the note come from the dialog, so
                                    // clearing the text there clears the stored note.
                                    przerwa.Wymówka = f.ResultListValue;
                                    przerwa.UwagaPracownika = f.ResultTextValue;
                                    przerwa.BylEdytowany = true;
                                    przerwa.DataEdycji = Ustawienia.Handler.CzasNow;
                                    przerwa.Edytujacy = Ustawienia.Handler.WybranyUżytkownik;

                                    // One save covers both changes and the edit marks.
                                    if (przerwa.Zapisz(Program.BazaProdukcji, false))
                                    {
                                        MessageBox.Show("Zapisano zmiany", "Zamiana w przerwę", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Błąd zapisu zmian", "Błąd zamiany", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }

                                    // Reloaded after either message, so a failed save shows the
                                    // stored values again.
                                    this.buffor.WyczyscBufory(false, false);
                                    this.adGridScheme1_ZaladujListe(sender, e);
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs for each cell being painted, so the ownership lookup is repeated per cell. It only
        /// changes colours and never blocks actions.
        /// </summary>
        private void adGridScheme1_GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Rows belonging to employees outside moiPracownicy are greyed out. Nothing is
                // greyed while the list is null.
                if (e.RowHandle >= 0 && this.moiPracownicy != null)
                {                    
                    // Negative row handles in the DevExpress grid are special rows, such as group
                    // rows, which have no DataRowView. The >= 0 test skips them.
                    DataRowView row = this.adGridScheme1.GridView.GetRow(e.RowHandle) as DataRowView;
                    // Column 0 holds the entity, the same as for the action handlers.
                    var ob = row.Row.ItemArray[0];

                    if (ob is Encje.Bloczek)
                    {
                        if (this.moiPracownicy != null &&
                            this.moiPracownicy.Count(p => p.Id == ((Encje.Bloczek)ob).Pracownik_Id) == 0)
                        {
                            // Dark grey text on a light grey background, with the same colour for
                            // the gradient end, so the row looks flat and disabled.
                            e.Appearance.ForeColor = Color.FromArgb(75, 75, 75);
                            e.Appearance.BackColor = Color.FromArgb(220, 220, 220);
                            e.Appearance.BackColor2 = Color.FromArgb(220, 220, 220);
                        }
                    }

                    if (ob is Encje.Przerwa)
                    {
                        if (this.moiPracownicy != null &&
                            this.moiPracownicy.Count(p => p.Id == ((Encje.Przerwa)ob).Pracownik_Id) == 0)
                        {
                            e.Appearance.ForeColor = Color.FromArgb(75, 75, 75);
                            e.Appearance.BackColor = Color.FromArgb(220, 220, 220);
                            e.Appearance.BackColor2 = Color.FromArgb(220, 220, 220);
                        }
                    }
                }
            }
            catch { }
        }

        private void adGridScheme1_GridView_RowClick(object sender, RowClickEventArgs e) { }

        /// <summary>
        /// Double-click handler for grid cells. Ctrl+double-click on Opis of a block opens related
        /// production or order details. Any other double-click opens the edit dialog when editing
        /// is enabled and the employee is the user's own.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                // Only double-clicks act. Ctrl+double-click on Opis of a block opens its
                // production when Produkcja_Id > 0, otherwise the order of its assignment's
                // position. Breaks fall through to the edit dialog.
                if (e.Clicks == 2)
                {
                    // The row is taken from the clicked handle, not from the selection, unlike the
                    // button handlers.
                    DataRowView row = this.adGridScheme1.GridView.GetRow(e.RowHandle) as DataRowView;

                    // ctrl+click w opisie - schodzimy z poziomu edycji czasu do poziomu wypełnienia czasu
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        // The field name must match the Opis column name created in ZaladujDane.
                        if (e.Column.FieldName == "Opis")
                        {
                            if (row.Row.ItemArray[0] is Encje.Bloczek)
                            {
                                // Produkcja_Id greater than 0 counts as a linked production. Zero
                                // or less falls back to the order of the assignment's order
                                // position.
                                if (((Encje.Bloczek)row.Row.ItemArray[0]).Przydzial.Produkcja_Id > 0)
                                    global::Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji.F_PodgladProdukcji.PopUp(((Encje.Bloczek)row.Row.ItemArray[0]).Przydzial.Produkcja_Id);
                                else
                                    global::Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji.F_Zlecenie.PopUp(((Encje.Bloczek)row.Row.ItemArray[0]).Przydzial.PozycjaZlecenia.Zlecenie_Id);
                                
                                // Returning here keeps the Ctrl+double-click from also opening the
                                // edit dialog. A break on Opis falls through to the edit below.
                                return;
                            }
                        }
                    }
                    
                    // Editing by double-click follows the same access level as the edit button.
                    if (!this.f_edytuj.Enabled)
                        return;

                    // The ownership check shows its message and stops before the dialog opens for
                    // other employees' entries.
                    if (row.Row.ItemArray[0] is Encje.Bloczek)
                    {
                        if (!MoznaEdytowac(((Encje.Bloczek)row.Row.ItemArray[0]).Pracownik_Id))
                            return;

                        // Here the list is reloaded only when the dialog returns OK.
                        if (F_EdycjaCzasuPracy.PopUp((Bloczek)row.Row.ItemArray[0], null) == DialogResult.OK)
                        {
                            // The clicked view is passed as sender. It is not a refresh sender, so
                            // the buffer is cleared explicitly on the line above.
                            this.buffor.WyczyscBufory(false, false);
                            this.adGridScheme1_ZaladujListe(sender, e);
                        }
                    }

                    if (row.Row.ItemArray[0] is Encje.Przerwa)
                    {
                        if (!MoznaEdytowac(((Encje.Przerwa)row.Row.ItemArray[0]).Pracownik_Id))
                            return;

                        if (F_EdycjaCzasuPracy.PopUp(null, (Przerwa)row.Row.ItemArray[0]) == DialogResult.OK)
                        {
                            this.buffor.WyczyscBufory(false, false);
                            this.adGridScheme1_ZaladujListe(sender, e);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds a new break for an employee chosen from moiPracownicy, spanning two times the user
        /// enters, with the first active reason. The list is then reloaded.
        /// </summary>
        private void f_wstawPrzerwe_Click(object sender, EventArgs e)
        {
            // The employee list shown is moiPracownicy as last built by ZaladujDane. This button
            // is visible only with full access or service mode.
            adInputListBox<Encje.Pracownik> p = new adInputListBox<Encje.Pracownik>();

            // Cancelling any of the three dialogs ends the handler without saving.
            if (p.ShowDialog("Pracownik", "Pracownik:", this.moiPracownicy, "(wybierz)") == DialogResult.OK)
            {
                // Two separate date-time dialogs, asked in order. The second starts from the first
                // one's result.
                adInputDateTimeBox from = new adInputDateTimeBox();
                adInputDateTimeBox to = new adInputDateTimeBox();

                // "Data do" defaults to the chosen "Data od"; "Data od" defaults to midnight
                // today.
                if (from.ShowDialog("Data od", "Data od:", DateTime.Today) == DialogResult.OK)
                if (to.ShowDialog("Data do", "Data do:", from.ResultValue) == DialogResult.OK)
                {
                    // At least one active reason must exist. Otherwise First throws, and this
                    // handler has no catch of its own.
                    Encje.Wymówka[] wymowki;
                    Encje.Wymówka.Wczytaj_Wszystkie(out wymowki, Program.BazaProdukcji);

                    // The new break's save result is not checked and no message is shown. The list
                    // is reloaded in either case.
                    new Encje.Przerwa(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        // Id 0 marks a new record, as in the other handlers. The edit marks record
                        // the current user and the local clock.
                        Id = 0,
                        Buffor = null,
                        
                        BylEdytowany = true,
                        DataEdycji = DateTime.Now,

                        DataOd = from.ResultValue.Value,
                        DataDo = to.ResultValue.Value,
                        Edytujacy = Ustawienia.Handler.WybranyUżytkownik,
                        NotatkaPracownika = "",
                        Poswiadczajacy = null,
                        Pracownik = p.ResultValue,
                        UwagaKierownika = "",
                        UwagaPracownika = "",
                        Wymówka = wymowki.First(x => x.Aktywna),
                        ZmianaDatyStartu = false
                    }.Zapisz(null, false);

                    // Reloaded without clearing the buffer first. The button sender does not make
                    // ZaladujListe clear it either.
                    this.adGridScheme1_ZaladujListe(sender, e);
                }
            }
        }

        /// <summary>
        /// Deletes the selected entry. Blocks must be closed, and both kinds need ownership and
        /// confirmation. The list is reloaded afterwards whichever way the user answers.
        /// </summary>
        private void f_usun_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    // Only the first selected row is used, as in the other handlers.
                    DataRowView row = this.adGridScheme1.GridView.GetRow(this.adGridScheme1.GridView.GetSelectedRows()[0]) as DataRowView;

                    if (row.Row.ItemArray[0] is Encje.Bloczek)
                    {
                        // Blocks use the inline ownership test with the delete caption, while
                        // breaks below call MoznaEdytowac.
                        if (this.moiPracownicy != null && this.moiPracownicy.Count(p => p.Id == ((Encje.Bloczek)row.Row.ItemArray[0]).Pracownik_Id) == 0)
                        {
                            MessageBox.Show("Edytować można wpisy dotyczące tylko swoich Pracowników", "Usuń odcinek",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            return;
                        }
                        
                        // Only closed blocks can be deleted; breaks have no such condition.
                        if (!(((Encje.Bloczek)row.Row.ItemArray[0]).Status == StatusBloczka.Zamknięty))
                        {
                            MessageBox.Show("Edytować można tylko historyczne wpisy", "Usuń odcinek",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            return;
                        }

                        // YesNo is used here, unlike the YesNoCancel prompts of the other actions.
                        if (MessageBox.Show("Usunąć wybrany odcinek czasu?", "Usuń odcinek",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The delete result is not checked and no message follows. The reload
                            // shows whether the entry is gone.
                            Encje.Bloczek.Usun(Program.BazaProdukcji, ((Encje.Bloczek)row.Row.ItemArray[0]).Id);
                        }

                        // The list is reloaded even when deletion is declined.
                        this.buffor.WyczyscBufory(false, false);
                        this.adGridScheme1_ZaladujListe(sender, e);
                    }

                    // Breaks need no status check before deletion.
                    if (row.Row.ItemArray[0] is Encje.Przerwa)
                    {
                        if (!MoznaEdytowac(((Encje.Przerwa)row.Row.ItemArray[0]).Pracownik_Id))
                            return;

                        if (MessageBox.Show("Usunąć wybraną przerwę?", "Usuń odcinek",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // As for blocks, the result of the delete is not checked.
                            Encje.Przerwa.Usun(Program.BazaProdukcji, ((Encje.Przerwa)row.Row.ItemArray[0]).Id);
                        }

                        this.buffor.WyczyscBufory(false, false);
                        this.adGridScheme1_ZaladujListe(sender, e);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Standard disposal. It releases the designer's container, if any, before the base class
        /// disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed, and only when called from Dispose rather than
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls added to this UserControl, including the
            // grid scheme and the buttons.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The bottom row (55 px) holds the buttons. Edit and convert start disabled and
        /// insert-break starts hidden until EwidenczjaCzasu_Przygotuj applies the access level. The
        /// grid is read-only, so all changes go through the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Z_EwidencjaCzasu));
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.f_zamiana = new adKontrolki.adDropDownButton();
            this.f_edytuj = new adKontrolki.adDropDownButton();
            this.f_wstawPrzerwe = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl9 = new adKontrolki.adGrupa();
            this.adGridScheme1 = new adKontrolkiADVv2.adGridSchemeAdv();
            this.tableLayoutPanel13.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl9)).BeginInit();
            this.groupControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).BeginInit();
            this.SuspendLayout();

            this.tableLayoutPanel13.ColumnCount = 1;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Controls.Add(this.tableLayoutPanel14, 0, 1);
            this.tableLayoutPanel13.Controls.Add(this.groupControl9, 0, 0);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 2;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(1200, 637);
            this.tableLayoutPanel13.TabIndex = 3;

            this.tableLayoutPanel14.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel14.ColumnCount = 4;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel14.Controls.Add(this.f_zamiana, 2, 0);
            this.tableLayoutPanel14.Controls.Add(this.f_edytuj, 3, 0);
            this.tableLayoutPanel14.Controls.Add(this.f_wstawPrzerwe, 1, 0);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Location = new System.Drawing.Point(3, 585);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 1;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(1194, 49);
            this.tableLayoutPanel14.TabIndex = 6;

            this.f_zamiana.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zamiana.Appearance.Options.UseFont = true;
            this.f_zamiana.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zamiana.Enabled = false;
            this.f_zamiana.Image = global::Produkcja.Properties.Resources.edit1;
            this.f_zamiana.Location = new System.Drawing.Point(737, 3);
            this.f_zamiana.Name = "f_zamiana";
            this.f_zamiana.Size = new System.Drawing.Size(224, 43);
            this.f_zamiana.TabIndex = 17;
            this.f_zamiana.Text = "&Zamień rodzaj odcinka";
            this.f_zamiana.Click += new System.EventHandler(this.f_zamien_Click);

            this.f_edytuj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_edytuj.Appearance.Options.UseFont = true;
            this.f_edytuj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_edytuj.Enabled = false;
            this.f_edytuj.Image = global::Produkcja.Properties.Resources.edit1;
            this.f_edytuj.Location = new System.Drawing.Point(967, 3);
            this.f_edytuj.Name = "f_edytuj";
            this.f_edytuj.Size = new System.Drawing.Size(224, 43);
            this.f_edytuj.TabIndex = 16;
            this.f_edytuj.Text = "&Edycja odcinka";
            this.f_edytuj.Click += new System.EventHandler(this.f_edycja_Click);

            this.f_wstawPrzerwe.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_wstawPrzerwe.Appearance.Options.UseFont = true;
            this.f_wstawPrzerwe.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_wstawPrzerwe.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_wstawPrzerwe.Location = new System.Drawing.Point(507, 3);
            this.f_wstawPrzerwe.Name = "f_wstawPrzerwe";
            this.f_wstawPrzerwe.Size = new System.Drawing.Size(224, 43);
            this.f_wstawPrzerwe.TabIndex = 13;
            this.f_wstawPrzerwe.Text = "&Wstaw przerwę";
            this.f_wstawPrzerwe.Visible = false;
            this.f_wstawPrzerwe.Click += new System.EventHandler(this.f_wstawPrzerwe_Click);

            this.groupControl9.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl9.Appearance.Options.UseBackColor = true;
            this.groupControl9.Appearance.Options.UseFont = true;
            this.groupControl9.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.groupControl9.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.groupControl9.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl9.AppearanceCaption.Options.UseBackColor = true;
            this.groupControl9.AppearanceCaption.Options.UseFont = true;
            this.groupControl9.CaptionImage = global::Produkcja.Properties.Resources.M_EwidencjaCzasowM;
            this.groupControl9.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.groupControl9.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.groupControl9.Controls.Add(this.adGridScheme1);
            this.groupControl9.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.groupControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl9.HasloWiki = "Zakładka_ewidencja_czasu_pracy";
            this.groupControl9.Location = new System.Drawing.Point(3, 3);
            this.groupControl9.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl9.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl9.Name = "groupControl9";
            this.groupControl9.Size = new System.Drawing.Size(1194, 576);
            this.groupControl9.TabIndex = 5;
            this.groupControl9.Text = "Ewidencja czasu pracy";
            this.groupControl9.Zwiniety = false;
            this.groupControl9.ZwinOdwrotneIkony = false;
            this.groupControl9.ZwinRozwin = false;

            this.adGridScheme1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGridScheme1.DodatkoweFiltry = false;

            this.adGridScheme1.Filtr1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr1.MultiWybor = false;
            this.adGridScheme1.Filtr1.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr1.Name = "adFiltr1";
            this.adGridScheme1.Filtr1.Napis = "pracownika:";
            this.adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
            this.adGridScheme1.Filtr1.NapisWartości = "(dowolnego)";
            this.adGridScheme1.Filtr1.Size = new System.Drawing.Size(149, 14);
            this.adGridScheme1.Filtr1.TabIndex = 0;
            this.adGridScheme1.Filtr1.WartoscDefault = null;

            this.adGridScheme1.Filtr10.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr10.Location = new System.Drawing.Point(199, 3);
            this.adGridScheme1.Filtr10.MultiWybor = false;
            this.adGridScheme1.Filtr10.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr10.Name = "adFiltr10";
            this.adGridScheme1.Filtr10.Napis = "filtr10";
            this.adGridScheme1.Filtr10.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr10.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr10.Size = new System.Drawing.Size(55, 1);
            this.adGridScheme1.Filtr10.TabIndex = 10;
            this.adGridScheme1.Filtr10.WartoscDefault = null;

            this.adGridScheme1.Filtr2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr2.Location = new System.Drawing.Point(149, 3);
            this.adGridScheme1.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr2.MultiWybor = false;
            this.adGridScheme1.Filtr2.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr2.Name = "adFiltr2";
            this.adGridScheme1.Filtr2.Napis = ", rodzaju:";
            this.adGridScheme1.Filtr2.NapisDefault = "(dowolnego)";
            this.adGridScheme1.Filtr2.NapisWartości = "(dowolnego)";
            this.adGridScheme1.Filtr2.Size = new System.Drawing.Size(138, 14);
            this.adGridScheme1.Filtr2.TabIndex = 1;
            this.adGridScheme1.Filtr2.WartoscDefault = null;

            this.adGridScheme1.Filtr3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr3.Location = new System.Drawing.Point(159, 3);
            this.adGridScheme1.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr3.MultiWybor = false;
            this.adGridScheme1.Filtr3.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr3.Name = "adFiltr3";
            this.adGridScheme1.Filtr3.Napis = "filtr3";
            this.adGridScheme1.Filtr3.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr3.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr3.Size = new System.Drawing.Size(49, 14);
            this.adGridScheme1.Filtr3.TabIndex = 1;
            this.adGridScheme1.Filtr3.Visible = false;
            this.adGridScheme1.Filtr3.WartoscDefault = null;

            this.adGridScheme1.Filtr4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr4.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr4.Location = new System.Drawing.Point(208, 3);
            this.adGridScheme1.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr4.MultiWybor = false;
            this.adGridScheme1.Filtr4.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr4.Name = "adFiltr4";
            this.adGridScheme1.Filtr4.Napis = "filtr4";
            this.adGridScheme1.Filtr4.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr4.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr4.Size = new System.Drawing.Size(49, 14);
            this.adGridScheme1.Filtr4.TabIndex = 1;
            this.adGridScheme1.Filtr4.Visible = false;
            this.adGridScheme1.Filtr4.WartoscDefault = null;

            this.adGridScheme1.Filtr5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr5.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr5.Location = new System.Drawing.Point(257, 3);
            this.adGridScheme1.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr5.MultiWybor = false;
            this.adGridScheme1.Filtr5.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr5.Name = "adFiltr5";
            this.adGridScheme1.Filtr5.Napis = "filtr5";
            this.adGridScheme1.Filtr5.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr5.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr5.Size = new System.Drawing.Size(49, 14);
            this.adGridScheme1.Filtr5.TabIndex = 1;
            this.adGridScheme1.Filtr5.Visible = false;
            this.adGridScheme1.Filtr5.WartoscDefault = null;

            this.adGridScheme1.Filtr6.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr6.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme1.Filtr6.MultiWybor = false;
            this.adGridScheme1.Filtr6.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr6.Name = "adFiltr6";
            this.adGridScheme1.Filtr6.Napis = "filtr6";
            this.adGridScheme1.Filtr6.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr6.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr6.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme1.Filtr6.TabIndex = 6;
            this.adGridScheme1.Filtr6.WartoscDefault = null;

            this.adGridScheme1.Filtr7.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr7.Location = new System.Drawing.Point(52, 3);
            this.adGridScheme1.Filtr7.MultiWybor = false;
            this.adGridScheme1.Filtr7.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr7.Name = "adFiltr7";
            this.adGridScheme1.Filtr7.Napis = "filtr7";
            this.adGridScheme1.Filtr7.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr7.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr7.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme1.Filtr7.TabIndex = 7;
            this.adGridScheme1.Filtr7.WartoscDefault = null;

            this.adGridScheme1.Filtr8.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr8.Location = new System.Drawing.Point(101, 3);
            this.adGridScheme1.Filtr8.MultiWybor = false;
            this.adGridScheme1.Filtr8.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr8.Name = "adFiltr8";
            this.adGridScheme1.Filtr8.Napis = "filtr8";
            this.adGridScheme1.Filtr8.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr8.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr8.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme1.Filtr8.TabIndex = 8;
            this.adGridScheme1.Filtr8.WartoscDefault = null;

            this.adGridScheme1.Filtr9.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr9.Location = new System.Drawing.Point(150, 3);
            this.adGridScheme1.Filtr9.MultiWybor = false;
            this.adGridScheme1.Filtr9.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr9.Name = "adFiltr9";
            this.adGridScheme1.Filtr9.Napis = "filtr9";
            this.adGridScheme1.Filtr9.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr9.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr9.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme1.Filtr9.TabIndex = 9;
            this.adGridScheme1.Filtr9.WartoscDefault = null;

            this.adGridScheme1.FiltrDaty1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty1.BezDowolna = true;
            this.adGridScheme1.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty1.MultiWybor = false;
            this.adGridScheme1.FiltrDaty1.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty1.Name = "adFiltrDaty1";
            this.adGridScheme1.FiltrDaty1.Napis = "z okresu:";
            this.adGridScheme1.FiltrDaty1.NapisDefault = "(bieżący tydzień)";
            this.adGridScheme1.FiltrDaty1.NapisWartości = "bieżący tydzień";
            this.adGridScheme1.FiltrDaty1.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty1.Size = new System.Drawing.Size(148, 14);
            this.adGridScheme1.FiltrDaty1.TabIndex = 0;
            this.adGridScheme1.FiltrDaty1.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.BiezacyTydzien;

            this.adGridScheme1.FiltrDaty2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty2.BezDowolna = false;
            this.adGridScheme1.FiltrDaty2.Location = new System.Drawing.Point(71, 3);
            this.adGridScheme1.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty2.MultiWybor = false;
            this.adGridScheme1.FiltrDaty2.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty2.Name = "adFiltrDaty2";
            this.adGridScheme1.FiltrDaty2.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty2.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty2.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty2.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty2.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme1.FiltrDaty2.TabIndex = 0;
            this.adGridScheme1.FiltrDaty2.Visible = false;
            this.adGridScheme1.FiltrDaty2.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;

            this.adGridScheme1.FiltrDaty3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty3.BezDowolna = false;
            this.adGridScheme1.FiltrDaty3.Location = new System.Drawing.Point(149, 3);
            this.adGridScheme1.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty3.MultiWybor = false;
            this.adGridScheme1.FiltrDaty3.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty3.Name = "adFiltrDaty3";
            this.adGridScheme1.FiltrDaty3.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty3.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme1.FiltrDaty3.TabIndex = 0;
            this.adGridScheme1.FiltrDaty3.Visible = false;
            this.adGridScheme1.FiltrDaty3.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;

            this.adGridScheme1.FiltrDaty4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty4.BezDowolna = false;
            this.adGridScheme1.FiltrDaty4.Location = new System.Drawing.Point(307, 3);
            this.adGridScheme1.FiltrDaty4.MultiWybor = false;
            this.adGridScheme1.FiltrDaty4.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty4.Name = "adFiltrDaty4";
            this.adGridScheme1.FiltrDaty4.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty4.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty4.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty4.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty4.Size = new System.Drawing.Size(130, 14);
            this.adGridScheme1.FiltrDaty4.TabIndex = 14;
            this.adGridScheme1.FiltrDaty4.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;

            this.adGridScheme1.FiltrDaty5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty5.BezDowolna = false;
            this.adGridScheme1.FiltrDaty5.Location = new System.Drawing.Point(437, 3);
            this.adGridScheme1.FiltrDaty5.MultiWybor = false;
            this.adGridScheme1.FiltrDaty5.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty5.Name = "adFiltrDaty5";
            this.adGridScheme1.FiltrDaty5.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty5.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty5.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty5.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty5.Size = new System.Drawing.Size(130, 14);
            this.adGridScheme1.FiltrDaty5.TabIndex = 15;
            this.adGridScheme1.FiltrDaty5.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;

            this.adGridScheme1.FiltryWczytane = false;

            this.adGridScheme1.GridButton.FlatAppearance.BorderSize = 0;
            this.adGridScheme1.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adGridScheme1.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGridScheme1.GridButton.ForeColor = System.Drawing.SystemColors.Control;
            this.adGridScheme1.GridButton.GridControl = this.adGridScheme1.GridControl;
            this.adGridScheme1.GridButton.Image = ((System.Drawing.Image)(resources.GetObject("adGridScheme1.GridButton.Image")));
            this.adGridScheme1.GridButton.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme1.GridButton.Name = "adGridButton1";
            this.adGridScheme1.GridButton.Size = new System.Drawing.Size(42, 33);
            this.adGridScheme1.GridButton.TabIndex = 0;
            this.adGridScheme1.GridButton.Text = " ";
            this.adGridScheme1.GridButton.UseVisualStyleBackColor = true;

            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Empty.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.adGridScheme1.GridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.adGridScheme1.GridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.adGridScheme1.GridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(128)))), ((int)(((byte)(151)))));
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(205)))), ((int)(((byte)(220)))));
            this.adGridScheme1.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.VertLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.GridControl = this.adGridScheme1.GridControl;
            this.adGridScheme1.GridView.Name = "gridView2";
            this.adGridScheme1.GridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.adGridScheme1.GridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.adGridScheme1.GridView.OptionsBehavior.Editable = false;
            this.adGridScheme1.GridView.OptionsBehavior.ReadOnly = true;
            this.adGridScheme1.GridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.adGridScheme1.GridView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.adGridScheme1.GridView.OptionsSelection.MultiSelect = true;
            this.adGridScheme1.GridView.OptionsView.EnableAppearanceEvenRow = true;
            this.adGridScheme1.GridView.OptionsView.EnableAppearanceOddRow = true;
            this.adGridScheme1.GridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.adGridScheme1.GridView.OptionsView.ShowFooter = true;
            this.adGridScheme1.GridView.OptionsView.ShowGroupPanel = false;
            this.adGridScheme1.GridView.PaintStyleName = "Skin";
            this.adGridScheme1.GridView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.adGridScheme1_GridView_RowClick);
            this.adGridScheme1.GridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.adGridScheme1_GridView_RowCellClick);
            this.adGridScheme1.GridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.adGridScheme1_GridView_RowCellStyle);
            this.adGridScheme1.HasloWiki = "Lista_czasy_pracy_ewidencja";
            this.adGridScheme1.Licznik = true;
            this.adGridScheme1.Location = new System.Drawing.Point(2, 29);
            this.adGridScheme1.Name = "adGridScheme1";
            this.adGridScheme1.NapisFiltrów = "Odcinki czasów";
            this.adGridScheme1.Save.Grid = null;
            this.adGridScheme1.Save.Location = new System.Drawing.Point(0, 0);
            this.adGridScheme1.Save.Margin = new System.Windows.Forms.Padding(0);
            this.adGridScheme1.Save.Name = "adSave1";
            this.adGridScheme1.Save.Size = new System.Drawing.Size(24, 25);
            this.adGridScheme1.Save.TabIndex = 4;
            this.adGridScheme1.Size = new System.Drawing.Size(1190, 545);
            this.adGridScheme1.SufixUkladu = "";
            this.adGridScheme1.TabIndex = 1;
            this.adGridScheme1.UkryjBelke = false;
            this.adGridScheme1.ZamienFiltry = false;
            this.adGridScheme1.ZapisFiltrow = true;
            this.adGridScheme1.ZaladujListe += new System.EventHandler(this.adGridScheme1_ZaladujListe);
            this.adGridScheme1.ZaladujDane += new System.EventHandler(this.adGridScheme1_ZaladujDane);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel13);
            this.Name = "Z_EwidencjaCzasu";
            this.Size = new System.Drawing.Size(1200, 637);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl9)).EndInit();
            this.groupControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
