/*
 * Implements a caption-and-dropdown filter: adLabel1 shows the caption, adLinkLabelDown1 shows the
 * current choice, and clicking the link opens contextMenuStrip1, whose items carry IFiltrOpcja
 * objects in their Tag. The DodajOpcje overloads, DodajGrupyOpcji and DodajPodOpcje fill Opcje and
 * the menu together. When Opcje is empty, each DodajOpcje overload first creates a default option
 * from NapisDefault and WartoscDefault as the checked first item. User clicks and the
 * UstawWartosc-style setters go through MenuItem_Click, which updates WybranaOpcja, WybraneOpcje,
 * the check marks and the link text; UstawByNapis in multi-select mode is the exception and sets
 * these itself. The shared set flag marks a change as programmatic, so MenuItem_Click either
 * resets KolumnaGrida's filter info or raises Wybrano around adGridView's ZapamietajFiltry and
 * PrzywrocFiltry calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using adWspolne;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraScheduler.Drawing;

namespace adKontrolki.GridScheme
{
    public partial class adFiltr : UserControl
    {
        /// <summary>
        /// Marks the current selection change as programmatic. When it is true, MenuItem_Click
        /// skips Wybrano, replaces KolumnaGrida.FilterInfo and clears the flag. In multi-select
        /// mode it also stops a click on an already checked item from unchecking it. The setters
        /// assign it before calling MenuItem_Click.
        /// </summary>
        private bool set = false;

        /// <summary>
        /// Grid column whose FilterInfo is replaced with a new ColumnFilterInfo built from "" and
        /// the caption when a programmatic selection finishes or the default option is created. It
        /// may be null.
        /// </summary>
        public DevExpress.XtraGrid.Columns.GridColumn KolumnaGrida;
        
        /// <summary>
        /// Raised from WywolajWybrano after a selection made without the set flag. Programmatic
        /// calls pass null EventArgs, and the invert item passes a null sender as well.
        /// </summary>
        public event EventHandler Wybrano;
        /// <summary>
        /// Raised with null sender and args when Napis or NapisDefault is set and at the end of
        /// each UstawWszystko run.
        /// </summary>
        public event EventHandler DeaultChange;

        /// <summary>
        /// Optional grid. When it is set, Wybrano handlers run between its ZapamietajFiltry and
        /// PrzywrocFiltry calls.
        /// </summary>
        public adGridControl adGridView { get; set; }

        /// <summary>
        /// Caption text. A changed value also raises adLabel1.TextChanged, which reruns
        /// UstawWszystko, so DeaultChange can fire more than once per assignment. The caption is
        /// also passed into every ColumnFilterInfo given to KolumnaGrida.
        /// </summary>
        public string Napis { 
            get
            {
                return adLabel1.Text;
            }
            set
            {
                adLabel1.Text = value;
                Refresh();
                if (DeaultChange != null) DeaultChange(null, null);
            }
        }


        /// <summary>
        /// Overwrites only the link text. WybranaOpcja, WybraneOpcje and the check marks stay as
        /// they are, and the next selection rewrites the text.
        /// </summary>
        public string NapisWartości
        {
            get
            {
                return adLinkLabelDown1.Text;
            }
            set
            {
                adLinkLabelDown1.Text = value;
                Refresh();
            }
        }

        
        /// <summary>
        /// Caption for the option auto-created when Opcje is empty (first add or WyczyscOpcje).
        /// Setting it shows the text in the link at once but does not rename an option already
        /// created.
        /// </summary>
        private string opcjaDefault = null;
        public string NapisDefault
        {
            get
            {
                return opcjaDefault;
            }
            set
            {
                opcjaDefault = value;
                adLinkLabelDown1.Text = opcjaDefault;
                Refresh();
                if (DeaultChange != null) DeaultChange(null, null);
            }
        }

        /// <summary>
        /// Wartosc of the auto-created option. WyczyscOpcje also passes it to UstawWartosc, which
        /// selects the option holding this same reference.
        /// </summary>
        private object wartoscDefault = null;
        public object WartoscDefault
        {
            get
            {
                return wartoscDefault;
            }
            set
            {
                wartoscDefault = value;
            }
        }

        /// <summary>
        /// Switches MenuItem_Click and UstawByNapis between a single choice and toggling a set of
        /// choices in WybraneOpcje.
        /// </summary>
        private bool multiWybor = false;
        public bool MultiWybor
        {
            get
            {
                return multiWybor;
            }
            set
            {
                multiWybor = value;
            }
        }

        /// <summary>
        /// Together with MultiWybor, adds the "(odwróć wybór)" item, but only when the default
        /// option is created. Both must therefore be set before the first add or before
        /// WyczyscOpcje.
        /// </summary>
        private bool multiWyborOdwroc = false;
        public bool MultiWyborOdwroc
        {
            get
            {
                return multiWyborOdwroc;
            }
            set
            {
                multiWyborOdwroc = value;
            }
        }

        /// <summary>
        /// Primary choice. In multi-select mode it becomes the first of WybraneOpcje after a
        /// toggle-off, or the item just clicked when one is added.
        /// </summary>
        public IFiltrOpcja WybranaOpcja { get; protected set; }
        /// <summary>
        /// All current choices. Most setters reset it to the single chosen entry, but
        /// MenuItem_Click leaves it untouched in single mode.
        /// </summary>
        public List<IFiltrOpcja> WybraneOpcje { get; protected set; }
        /// <summary>
        /// Fallback used when a multi-select toggle or inversion leaves nothing selected, and the
        /// target of ResetujWartosc; when null, Opcje[0] is used instead. DodajOpcje sets it when
        /// given a domyslna argument.
        /// </summary>
        public IFiltrOpcja OpcjaDomyslna;
        /// <summary>
        /// The auto-created first option. The link's Wybrany flag is false only while WybranaOpcja
        /// is this same reference; this field is separate from OpcjaDomyslna.
        /// </summary>
        protected IFiltrOpcja defaultOpcja;
        /// <summary>
        /// Every option added here, group headers and sub-options included. The auto-created
        /// default is at index 0 unless DodajPodOpcje ran on an empty list.
        /// </summary>
        public List<IFiltrOpcja> Opcje { get; protected set; }

        /// <summary>
        /// UstawWszystko runs once here to place the link and size the control before the first
        /// paint. Opcje is created after it, since that call does not read Opcje.
        /// </summary>
        public adFiltr()
        {
            WybraneOpcje = new List<IFiltrOpcja>();
            InitializeComponent();
            
            UstawWszystko();
            adLinkLabelDown1.Text = opcjaDefault;
            Opcje = new List<IFiltrOpcja>();
            this.Margin = new Padding(0, 3, 0, 3);
        }

        /// <summary>
        /// Empties Opcje and the menu, then rebuilds the default option and, when both multi flags
        /// are on, the invert item, with the same steps as the first DodajOpcje call. The Count
        /// check is always true after Clear.
        /// </summary>
        public void WyczyscOpcje()
        {
            Opcje.Clear();
            contextMenuStrip1.Items.Clear();
            WybranaOpcja = null;
            WybraneOpcje = new List<IFiltrOpcja>();

            if (Opcje.Count == 0)
            {
                WybranaOpcja = adFiltrOpcja.Utworz(opcjaDefault, wartoscDefault);
                WybraneOpcje.Add(WybranaOpcja);
                Opcje.Add(WybranaOpcja);


                ToolStripMenuItem it = new ToolStripMenuItem();
                it.Name = "toolStripMenuItem";
                it.Text = WybranaOpcja.Napis;
                it.Tag = WybranaOpcja;
                it.Click += new System.EventHandler(this.MenuItem_Click);
                it.Checked = true;
                contextMenuStrip1.Items.Add(it);
                defaultOpcja = WybranaOpcja;

                if (KolumnaGrida != null) KolumnaGrida.FilterInfo = new ColumnFilterInfo("", Napis);

                if (multiWybor && multiWyborOdwroc)
                {
                    ToolStripMenuItem itDWybierz = new ToolStripMenuItem();
                    itDWybierz.Name = "toolStripMenuItem11";
                    itDWybierz.Text = "(odwróć wybór)";
                    itDWybierz.Tag = null;
                    itDWybierz.Click += new System.EventHandler(this.MenuItemOdwroc_Click);
                    itDWybierz.Checked = false;
                    contextMenuStrip1.Items.Add(itDWybierz);
                }
            }

            // wartoscDefault is typed object, so the Object overload is chosen, matching by
            // reference with set true; no Wybrano is raised.
            UstawWartosc(wartoscDefault,true);
        }

        /// <summary>
        /// Wraps each (value, caption) pair as a triple with a false bold flag and forwards it to
        /// the overload below.
        /// </summary>
        public void DodajOpcje(Tuple2<object, string>[] pulaOpcji, object domyslna = null)
        {
            DodajOpcje(pulaOpcji.Select(x => new Tuple2<object, string, bool>(x.Item1, x.Item2, false)).ToArray(), domyslna);
        }

        /// <summary>
        /// Each tuple becomes FiltrOpcja(caption Item2, value Item1). Item3 only bolds the menu
        /// item; the FiltrOpcja's own Bold stays false.
        /// </summary>
        public void DodajOpcje(Tuple2<object, string, bool>[] pulaOpcji, object domyslna = null)
        {
            foreach (Tuple2<object, string, bool> tuple in pulaOpcji)
            {
                //Konstruowanie FiltrOpcja z nazwy i wartości, np. ("Szablony", 2),
                FiltrOpcja fo = new FiltrOpcja(tuple.Item2, tuple.Item1, false);
                //dodajemy jak zwykłego pojedynczego Item, nie jako grupę
                //rzadki - pogrubienie opcji
                DodajOpcje(fo, false, tuple.Item3);
                //jeśli to opcja domyślna, to trzeba ją zapamiętać:
                if (domyslna != null && domyslna == tuple.Item1)
                {
                    // domyslna is compared with tuple.Item1 by reference (== on object), not with
                    // Equals. The IFiltrOpcja overload runs with set true, so the pick raises no
                    // Wybrano, and the result is kept as OpcjaDomyslna for later resets.
                    UstawWartosc(fo, true);
                    OpcjaDomyslna = WybranaOpcja;
                }
            }
        }

        /// <summary>
        /// Dodaje do listy wszystkie nowe pozycje parametru grupy oraz dodaje je do contextMenu. Zarówno grupy i podopcje. 
        /// </summary>
        /// <param name="grupy">Kolekcja grup (litera - nazwa grupy) z kolejnymi opcjami. Grupa z jedną opcją jest dodawana jako pojedyncza opcja. Opcje pozostałych grup są dodawane jako podopcje w grupie, posortowane.</param>
        public void DodajGrupyOpcji(IEnumerable<Tuple2<char, object[]>> grupy)
        {
            // A group letter becomes a header only for groups with two or more values. Example:
            // ('A', [x]) adds plain option x, while ('B', [b2, b1]) adds header B with b1 then b2
            // beneath it.
            foreach (var grupa in grupy)
            {
                // A one-value group becomes a top-level option with the value's ToString as
                // caption and the value itself as Wartosc. An empty array falls to the else branch
                // and adds a header with no children.
                if (grupa.Item2.Count() == 1)
                {
                    FiltrOpcja fo = new FiltrOpcja(grupa.Item2[0].ToString(), grupa.Item2[0]);
                    DodajOpcje(fo);
                }
                else
                {
                    //grupa nad grupa
                    DodajOpcje(new FiltrOpcja(grupa.Item1.NaString(), null), true);
                    //dodajemy podgrupy
                    foreach (var opcja in grupa.Item2.OrderBy(x => x.ToString()))
                    {
                        // The header above has null Wartosc and no Click handler, so choosing it
                        // selects nothing, and MenuItemOdwroc_Click never includes it.
                        FiltrOpcja fo = new FiltrOpcja(opcja.ToString(), opcja);
                        // The header was just appended, so Items.Count - 1 is its index; the
                        // sub-options go into its drop-down in ToString order.
                        DodajPodOpcje(contextMenuStrip1.Items.Count - 1, fo);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a batch of options, at top level when indexGrupy is negative and otherwise into the
        /// drop-down of the menu item at that index, which must be a ToolStripMenuItem. Each option
        /// is bolded by its own Bold and gets the click handler.
        /// </summary>
        public void DodajOpcje(IFiltrOpcja[] nowe_opcje, int indexGrupy = -1)
        {
            this.SuspendLayout();
            // On the first add into an empty list, creates the default option as the checked first
            // menu item and records it as defaultOpcja. It also resets the column filter and
            // appends the invert item when both multi flags are on.
            if (Opcje.Count == 0)
            {
                WybranaOpcja = adFiltrOpcja.Utworz(opcjaDefault, wartoscDefault);
                WybraneOpcje.Add(WybranaOpcja);
                Opcje.Add(WybranaOpcja);

                ToolStripMenuItem it = new ToolStripMenuItem();
                it.Name = "toolStripMenuItem";
                it.Text = WybranaOpcja.Napis;
                it.Tag = WybranaOpcja;
                it.Click += new System.EventHandler(this.MenuItem_Click);
                it.Checked = true;
                contextMenuStrip1.Items.Add(it);
                defaultOpcja = WybranaOpcja;

                if (KolumnaGrida != null) KolumnaGrida.FilterInfo = new ColumnFilterInfo("", Napis);

                if (multiWybor && multiWyborOdwroc)
                {
                    ToolStripMenuItem itDWybierz = new ToolStripMenuItem();
                    itDWybierz.Name = "toolStripMenuItem11";
                    itDWybierz.Text = "(odwróć wybór)";
                    itDWybierz.Tag = null;
                    itDWybierz.Click += new System.EventHandler(this.MenuItemOdwroc_Click);
                    itDWybierz.Checked = false;
                    contextMenuStrip1.Items.Add(itDWybierz);
                }
            }

            //Opcje
            foreach (var item in nowe_opcje)
            {
                // indexGrupy counts contextMenuStrip1.Items, which includes the invert item that
                // is not in Opcje, so menu and Opcje indexes can differ.
                Opcje.Add(item);
                ToolStripMenuItem it = new ToolStripMenuItem();
                it.Name = "toolStripMenuItem";
                it.Text = item.Napis;
                it.Tag = item;
                if (item.Bold) it.Font = new Font(it.Font, FontStyle.Bold);
                it.Click += new System.EventHandler(this.MenuItem_Click);
                if (indexGrupy < 0)
                    contextMenuStrip1.Items.Add(it);
                else
                    ((ToolStripMenuItem)contextMenuStrip1.Items[indexGrupy]).DropDownItems.Add(it);
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Adds one option. A group header gets no Click handler, so choosing it does nothing. A
        /// non-negative _addIndex inserts at that menu position, while Opcje still appends.
        /// </summary>
        public void DodajOpcje(IFiltrOpcja nowa_opcja, bool grupa = false, bool _bold = false, int _addIndex = -1, bool zagniezdzanie = false)
        {
            // zagniezdzanie is the callers' other name for grupa: the option heads nested sub-options.
            grupa |= zagniezdzanie;
            this.SuspendLayout();
            // Same default-option and invert-item setup as in the array overload.
            if (Opcje.Count == 0)
            {
                WybranaOpcja = adFiltrOpcja.Utworz(opcjaDefault, wartoscDefault);
                WybraneOpcje.Add(WybranaOpcja);
                Opcje.Add(WybranaOpcja);

                ToolStripMenuItem it = new ToolStripMenuItem();
                it.Name = "toolStripMenuItem";
                it.Text = WybranaOpcja.Napis;
                it.Tag = WybranaOpcja;
                it.Click += new System.EventHandler(this.MenuItem_Click);
                it.Checked = true;
                contextMenuStrip1.Items.Add(it);
                defaultOpcja = WybranaOpcja;

                if (KolumnaGrida != null) KolumnaGrida.FilterInfo = new ColumnFilterInfo("", Napis);

                if (multiWybor && multiWyborOdwroc)
                {
                    ToolStripMenuItem itDWybierz = new ToolStripMenuItem();
                    itDWybierz.Name = "toolStripMenuItem11";
                    itDWybierz.Text = "(odwróć wybór)";
                    itDWybierz.Tag = null;
                    itDWybierz.Click += new System.EventHandler(this.MenuItemOdwroc_Click);
                    itDWybierz.Checked = false;
                    contextMenuStrip1.Items.Add(itDWybierz);
                }
            }

            {
                Opcje.Add(nowa_opcja);
                ToolStripMenuItem it = new ToolStripMenuItem();
                it.Name = "toolStripMenuItem";
                it.Text = nowa_opcja.Napis;
                it.Tag = nowa_opcja;
                if (_bold) it.Font = new Font(it.Font, FontStyle.Bold);
                if (!grupa) it.Click += new System.EventHandler(this.MenuItem_Click);
                if (_addIndex < 0)
                    contextMenuStrip1.Items.Add(it);
                else
                    contextMenuStrip1.Items.Insert(_addIndex, it);
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Appends a clickable sub-option under the menu item at indexGrupy. Unlike DodajOpcje, it
        /// does not create the default option, so on an empty list the sub-option itself becomes
        /// Opcje[0], which the fallback logic then uses.
        /// </summary>
        public void DodajPodOpcje(int indexGrupy, IFiltrOpcja nowa_opcja, bool _bold = false)
        {

            Opcje.Add(nowa_opcja);
            ToolStripMenuItem it = new ToolStripMenuItem();
            it.Name = "toolStripMenuItem";
            it.Text = nowa_opcja.Napis;
            it.Tag = nowa_opcja;
            if (_bold) it.Font = new Font(it.Font, FontStyle.Bold);
            it.Click += new System.EventHandler(this.MenuItem_Click);
            ((ToolStripMenuItem)contextMenuStrip1.Items[indexGrupy]).DropDownItems.Add(it);

        }

        /// <summary>
        /// Selects the option that is the same reference as opcja. Top-level items are tried first,
        /// and each non-matching item's drop-down is searched in turn; MenuItem_Click then applies
        /// the choice. This overload leaves clearing set to MenuItem_Click.
        /// </summary>
        public void UstawWartosc(IFiltrOpcja opcja, bool _set = false)
        {
            set = _set;

            foreach (var item in Opcje)
            {
                if (item == opcja)
                {
                    WybranaOpcja = item;
                    // WybraneOpcje is rebuilt with just the match before the click. In
                    // multi-select mode the click therefore sees the item as checked: with set
                    // true it keeps the item, with set false it removes it again and falls back.
                    WybraneOpcje = new List<IFiltrOpcja>();
                    WybraneOpcje.Add(item);
                    foreach (ToolStripMenuItem item2 in contextMenuStrip1.Items)
                    {
                        if (item2.Tag != null && (IFiltrOpcja)item2.Tag == WybranaOpcja)
                        {
                            MenuItem_Click(item2, null);
                            break;
                        }
                        else
                        {
                            if (item2.DropDownItems.Count > 0)
                            {
                                foreach (ToolStripMenuItem item3 in item2.DropDownItems)
                                {
                                    if (item3.Tag != null && (IFiltrOpcja)item3.Tag == WybranaOpcja)
                                    {
                                        MenuItem_Click(item3, null);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Matches item.Wartosc with == on object, i.e. by reference, and searches only top-level
        /// menu items. set is cleared afterwards even when nothing matched.
        /// </summary>
        public void UstawWartosc(Object Wartosc, bool _set = false)
        {
            set = _set;

            foreach (var item in Opcje)
            {
                if (item.Wartosc == Wartosc)
                {
                    WybranaOpcja = item;
                    WybraneOpcje = new List<IFiltrOpcja>();
                    WybraneOpcje.Add(item);
                    foreach (ToolStripMenuItem item2 in contextMenuStrip1.Items)
                    {
                        if (item2.Tag != null && (IFiltrOpcja)item2.Tag == WybranaOpcja)
                        {
                            MenuItem_Click(item2, null);
                            break;
                        }
                    }
                    break;
                }  
            }
            set = false;
        }

        /// <summary>
        /// Matches with Equals, so equal values in different boxes or string instances match.
        /// Options with null Wartosc are skipped. Drop-downs are searched as in
        /// UstawWartosc(IFiltrOpcja).
        /// </summary>
        public void UstawWartoscEquals(Object Wartosc, bool _set = false)
        {
            set = _set;

            foreach (var item in Opcje)
            {
                if (item.Wartosc != null && item.Wartosc.Equals(Wartosc))
                {
                    WybranaOpcja = item;
                    WybraneOpcje = new List<IFiltrOpcja>();
                    WybraneOpcje.Add(item);
                    foreach (ToolStripMenuItem item2 in contextMenuStrip1.Items)
                    {
                        if (item2.Tag != null && (IFiltrOpcja)item2.Tag == WybranaOpcja)
                        {
                            MenuItem_Click(item2, null);
                            break;
                        }
                        else
                        {
                            if (item2.DropDownItems.Count > 0)
                            {
                                foreach (ToolStripMenuItem item3 in item2.DropDownItems)
                                {
                                    if (item2.Tag != null && (IFiltrOpcja)item3.Tag == WybranaOpcja)
                                    {
                                        MenuItem_Click(item3, null);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    break;
                }
            }
            set = false;
        }

        /// <summary>
        /// Selects by caption. In single mode it works like UstawWartosc(IFiltrOpcja) with an exact
        /// Napis match; the parameter hides the Napis property here.
        /// </summary>
        public void UstawByNapis(String Napis, bool _set = false)
        {
            set = _set;
            if (!multiWybor)
            {

                foreach (var item in Opcje)
                {
                    if (item.Napis == Napis)
                    {
                        WybranaOpcja = item;
                        WybraneOpcje = new List<IFiltrOpcja>();
                        WybraneOpcje.Add(item);
                        foreach (ToolStripMenuItem item2 in contextMenuStrip1.Items)
                        {
                            if (item2.Tag != null && (IFiltrOpcja)item2.Tag == WybranaOpcja)
                            {
                                MenuItem_Click(item2, null);
                                break;
                            }
                            else
                            {
                                if (item2.DropDownItems.Count > 0)
                                {
                                    foreach (ToolStripMenuItem item3 in item2.DropDownItems)
                                    {
                                        if (item2.Tag != null && (IFiltrOpcja)item3.Tag == WybranaOpcja)
                                        {
                                            MenuItem_Click(item3, null);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
            }
            else
            {
                // If no caption matches, WybraneOpcje stays empty and WybranaOpcja keeps its old
                // value.
                WybraneOpcje = new List<IFiltrOpcja>();

                foreach (var item in Opcje)
                {
                    // Splits on "; ", the separator MenuItem_Click uses for the link text, so a
                    // link text can be fed back. Example: "A; B" selects each option captioned A
                    // or B, and WybranaOpcja becomes the last match in Opcje order.
                    if (Napis.Split(new[] { "; " }, StringSplitOptions.None).Contains(item.Napis))
                    {
                        WybranaOpcja = item;
                        WybraneOpcje.Add(item);
                    }
                }

                // Checks and text are set directly without MenuItem_Click, so Wybrano is not
                // raised, Wybrany is not updated and KolumnaGrida is left alone.
                foreach (ToolStripMenuItem item in contextMenuStrip1.Items)
                {
                    if (item.Tag != null)
                    {
                        IFiltrOpcja opcja = (IFiltrOpcja)item.Tag;
                        item.Checked = WybraneOpcje.Contains(opcja);

                        if (item != null)
                        {
                            foreach (ToolStripMenuItem subItem in item.DropDownItems)
                            {
                                IFiltrOpcja subOpcja = (IFiltrOpcja)subItem.Tag;
                                subItem.Checked = WybraneOpcje.Contains(subOpcja);
                            }
                        }
                    }
                }

                adLinkLabelDown1.Text = string.Join("; ", WybraneOpcje.Select(x => x.Napis).ToArray());

                Refresh();
            }

            set = false;
        }
        /// <summary>
        /// Selects each option whose Wartosc is in Wartosci, using Equals through Contains, and
        /// clicks only top-level items. set is restored to _set on every pass because
        /// MenuItem_Click clears it.
        /// </summary>
        public void UstawWartosci(Object[] Wartosci, bool _set = false)
        {
            WybraneOpcje = new List<IFiltrOpcja>();
            foreach (var item in Opcje)
            {
                set = _set;
                // In multi-select mode the match is already in WybraneOpcje when clicked, so set
                // true keeps it and set false toggles it off. In single mode each click replaces
                // the check and link text, so the last match is what the link shows.
                if (Wartosci.Contains(item.Wartosc))
                {
                    WybranaOpcja = item;
                    WybraneOpcje.Add(item);
                    foreach (ToolStripMenuItem item2 in contextMenuStrip1.Items)
                    {
                        if (item2.Tag != null && (IFiltrOpcja)item2.Tag == WybranaOpcja)
                        {
                            MenuItem_Click(item2, null);
                        }
                    }
                }
            }
            set = false;
        }

        /// <summary>
        /// Returns to OpcjaDomyslna, or to Opcje[0] when that is null, with set true, so the filter
        /// info is reset and Wybrano is not raised. With Opcje empty, WybranaOpcja is left as is.
        /// </summary>
        public void ResetujWartosc()
        {
            if (Opcje.Count > 0)
            {
                if (OpcjaDomyslna == null)
                    WybranaOpcja = Opcje[0];
                else WybranaOpcja = OpcjaDomyslna;
                WybraneOpcje = new List<IFiltrOpcja>();
                WybraneOpcje.Add(WybranaOpcja);
            }

            // Only top-level items are searched, so a default inside a drop-down changes the
            // fields but not the checks or link text.
            foreach (ToolStripMenuItem item2 in contextMenuStrip1.Items)
            {
                set = true;
                if (item2.Tag != null && (IFiltrOpcja)item2.Tag == WybranaOpcja)
                {
                    MenuItem_Click(item2, null);
                    break;
                }
            }
            set = false;
        }

        /// <summary>
        /// With no subscribers, neither grid call happens.
        /// </summary>
        protected void WywolajWybrano(object sender, EventArgs e)
        {
            if (Wybrano != null)
            {
                if (adGridView != null) adGridView.ZapamietajFiltry();
                Wybrano(sender, e);
                if (adGridView != null) adGridView.PrzywrocFiltry();
            }
        }

        /// <summary>
        /// Applies a click with a chosen set flag. The null argument picks the EventArgs overload,
        /// since null cannot convert to bool.
        /// </summary>
        protected void MenuItem_Click(object sender, bool _set)
        {
            set = _set;
            MenuItem_Click(sender, null);
        }

        /// <summary>
        /// Applies a selection. sender is the clicked menu item, or null after MenuItemOdwroc_Click
        /// has already filled WybraneOpcje. At the end, set decides between resetting the filter
        /// info and raising Wybrano.
        /// </summary>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            // Single mode clears every check at top level and one drop-down level down, then
            // checks the sender and takes its Tag as WybranaOpcja. With a null sender,
            // WybranaOpcja is kept but nothing stays checked.
            if (!MultiWybor)
            {
                foreach (ToolStripMenuItem item in contextMenuStrip1.Items)
                {
                    item.Checked = false;
                    if (item != null)
                    {
                        foreach (ToolStripMenuItem subItem in item.DropDownItems)
                        {
                            subItem.Checked = false;
                        }
                    }
                }
                if (sender != null)
                {
                    ((ToolStripMenuItem)sender).Checked = true;
                    WybranaOpcja = (IFiltrOpcja)((ToolStripMenuItem)sender).Tag;
                }

                // The link is drawn as Wybrany whenever the choice differs by reference from the
                // auto-created default.
                if (defaultOpcja == WybranaOpcja)
                {
                    adLinkLabelDown1.Wybrany = false;
                    adLinkLabelDown1.Refresh();
                }
                else
                {
                    adLinkLabelDown1.Wybrany = true;
                    adLinkLabelDown1.Refresh();
                }

                adLinkLabelDown1.Text = WybranaOpcja.Napis;


                Refresh();
            }
            else
            {
                // Multi mode first syncs the checks of tagged items and their drop-downs with
                // WybraneOpcje, so sender.Checked below means its option is already selected.
                foreach (ToolStripMenuItem item in contextMenuStrip1.Items)
                {
                    if (item.Tag != null)
                    {
                        IFiltrOpcja opcja = (IFiltrOpcja)item.Tag;
                        item.Checked = WybraneOpcje.Contains(opcja);

                        if (item != null)
                        {
                            foreach (ToolStripMenuItem subItem in item.DropDownItems)
                            {
                                IFiltrOpcja subOpcja = (IFiltrOpcja)subItem.Tag;
                                subItem.Checked = WybraneOpcje.Contains(subOpcja);
                            }
                        }
                    }
                }

                // Clicking a selected option toggles it off unless set is true. If that empties
                // the selection, the fallback (OpcjaDomyslna, else Opcje[0]) is re-added and its
                // top-level item checked, so this path never leaves the selection empty.
                if (sender != null && (((ToolStripMenuItem)sender)).Checked)
                {
                    if (!set)
                    {
                        ((ToolStripMenuItem)sender).Checked = false;
                        WybraneOpcje.Remove((IFiltrOpcja)((ToolStripMenuItem)sender).Tag);
                    }
                    if (WybraneOpcje.Count > 0)
                    {
                        WybranaOpcja = WybraneOpcje.First();
                    }
                    else
                    {
                        if (OpcjaDomyslna == null)
                            WybranaOpcja = Opcje[0];
                        else WybranaOpcja = OpcjaDomyslna;
                        WybraneOpcje.Add(WybranaOpcja);

                        foreach (ToolStripMenuItem item in contextMenuStrip1.Items)
                        {
                            if (item.Tag != null && (IFiltrOpcja)item.Tag == WybranaOpcja)
                            {
                                item.Checked = true;
                                break;
                            }
                        }
                    }
                    if (defaultOpcja == WybranaOpcja)
                    {
                        adLinkLabelDown1.Wybrany = false;
                        adLinkLabelDown1.Refresh();
                    }
                    else
                    {
                        adLinkLabelDown1.Wybrany = true;
                        adLinkLabelDown1.Refresh();
                    }
                }
                else
                {
                    // The selection is replaced instead of extended when it holds only the
                    // fallback, or when the fallback itself was clicked. Example with Default as
                    // Opcje[0]: [Default] then click A gives [A], then click B gives [A, B], then
                    // click Default gives [Default].
                    if ((WybraneOpcje.Count == 1 && WybraneOpcje.First() == (OpcjaDomyslna == null ? Opcje[0] : OpcjaDomyslna)) || (sender != null && ((ToolStripMenuItem)sender).Tag != null && (IFiltrOpcja)((ToolStripMenuItem)sender).Tag == (OpcjaDomyslna == null ? Opcje[0] : OpcjaDomyslna)))
                    {
                        if (sender != null) WybraneOpcje = new List<IFiltrOpcja>();

                        foreach (ToolStripMenuItem item in contextMenuStrip1.Items)
                        {
                            // With a null sender and only the fallback selected, the first menu
                            // item keeps its check; that item is the fallback when the
                            // auto-created default is both Opcje[0] and the first menu item.
                            if (sender == null && WybraneOpcje.Count == 1 && WybraneOpcje.First() == (OpcjaDomyslna == null ? Opcje[0] : OpcjaDomyslna))
                            {
                                if (item == contextMenuStrip1.Items.Cast<ToolStripMenuItem>().First())
                                {
                                    continue;
                                }
                            }

                            item.Checked = false;

                            if (item != null)
                            {
                                foreach (ToolStripMenuItem subItem in item.DropDownItems)
                                {
                                    subItem.Checked = false;
                                }
                            }
                        }
                    }
                    if (sender != null)
                    {
                        ((ToolStripMenuItem)sender).Checked = true;
                        WybraneOpcje.Add((IFiltrOpcja)((ToolStripMenuItem)sender).Tag);
                        WybranaOpcja = (IFiltrOpcja)((ToolStripMenuItem)sender).Tag;
                    }
                    if (defaultOpcja == WybranaOpcja)
                    {
                        adLinkLabelDown1.Wybrany = false;
                        adLinkLabelDown1.Refresh();
                    }
                    else
                    {
                        adLinkLabelDown1.Wybrany = true;
                        adLinkLabelDown1.Refresh();
                    }
                }

                // The link text joins the selected captions with "; ", the format UstawByNapis
                // splits back.
                adLinkLabelDown1.Text = string.Join("; ", WybraneOpcje.Select(x => x.Napis).ToArray());


                Refresh();
            }

            // The flag is cleared here, so a programmatic flag covers only this one call. Such a
            // call gives the column new filter info built from the caption instead of raising
            // Wybrano.
            if (set)
            {
                set = false;
                if (KolumnaGrida != null) KolumnaGrida.FilterInfo = new ColumnFilterInfo("", Napis);
            }
            else
            {
                WywolajWybrano(sender,e);
            }
        }

        /// <summary>
        /// A caption change moves the link and recomputes the width.
        /// </summary>
        private void adLabel1_TextChanged(object sender, EventArgs e)
        {
            UstawWszystko();
        }

        /// <summary>
        /// Runs on every Paint and Resize as well as on caption changes, so DeaultChange fires on
        /// each repaint. A handler that invalidates this control keeps it repainting. The size is
        /// set only when the width the caption and link need changes, so a parent layout that
        /// sizes the control (a docked table cell) is not fought on every Resize and Paint.
        /// </summary>
        private int szerokosc;
        private void UstawWszystko()
        {
            if (!multiWybor)
                adLinkLabelDown1.textWidthRoznica = 0;
            else adLinkLabelDown1.textWidthRoznica = 0;
            adLinkLabelDown1.Refresh();
            // Places the link just after the caption with a 2 px overlap; with adLabel1 50 px
            // wide, the link goes to x = 48.
            adLinkLabelDown1.Location = new Point(adLabel1.Width - 2, adLinkLabelDown1.Location.Y);
            // The required width is the link's right edge plus 2 px; a link at x = 48 and 114 px
            // wide needs 164.
            int potrzebna = adLinkLabelDown1.Location.X + adLinkLabelDown1.Width + 2;
            if (szerokosc != potrzebna)
            {
                szerokosc = potrzebna;
                this.Size = new Size(szerokosc, this.Size.Height);
            }
            
            if (DeaultChange != null) DeaultChange(null, null);
        }

        private void adFiltr_Resize(object sender, EventArgs e)
        {
            UstawWszystko();
        }

        private void adFiltr_Paint(object sender, PaintEventArgs e)
        {
            UstawWszystko();
        }

        /// <summary>
        /// Opens the menu at the link's left edge, 10 px above its bottom. Left and Bottom are in
        /// the parent's coordinates, and the parent is this control, which matches the
        /// Show(Control, Point) overload.
        /// </summary>
        private void adLinkLabelDown1_Click(object sender, EventArgs e)
        {
            Point p = new Point(adLinkLabelDown1.Left, adLinkLabelDown1.Bottom);

            contextMenuStrip1.Show(adLinkLabelDown1.Parent, new Point(p.X, p.Y - 10));
        }

        /// <summary>
        /// Inverts the multi-select choice; this item exists only if MultiWybor and
        /// MultiWyborOdwroc were both on when the default option was created.
        /// </summary>
        private void MenuItemOdwroc_Click(object sender, EventArgs e)
        {
            ((ToolStripMenuItem)sender).Checked = false;

            // ToList runs the filter before the assignment, so the predicate reads the old
            // selection. Options with null Wartosc never enter the result. Example: Opcje [D, A,
            // B, C] with A selected and D's value null gives [B, C].
            WybraneOpcje = Opcje.Where(o => !WybraneOpcje.Contains(o)).Where(x => x.Wartosc != null).ToList();
      
            // An empty result falls back to OpcjaDomyslna or Opcje[0], as a toggle-off does.
            if (WybraneOpcje.Count > 0)
            {
                WybranaOpcja = WybraneOpcje.First();
            }
            else
            {
                if (OpcjaDomyslna == null)
                    WybranaOpcja = Opcje[0];
                else WybranaOpcja = OpcjaDomyslna;
                WybraneOpcje.Add(WybranaOpcja);
            }

            // With a null sender, MenuItem_Click only syncs the checks, Wybrany and link text from
            // the new WybraneOpcje, then raises Wybrano unless set is true.
            MenuItem_Click(null, null);
        }
    }


    /// <summary>
    /// Immutable option whose caption, value and bold flag are fixed by the constructor. adFiltr
    /// compares options by reference, so two FiltrOpcja with the same caption and value are still
    /// different options.
    /// </summary>
    public class FiltrOpcja : IFiltrOpcja
    {
        public string Napis { get; private set; }
        public object Wartosc { get; private set; }
        public bool Bold { get; private set; }

        public FiltrOpcja(string _Napis, object _Wartosc = null, bool _Bold = false)
        {
            Napis = _Napis;
            Wartosc = _Wartosc;
            Bold = _Bold;
        }

    }
}
