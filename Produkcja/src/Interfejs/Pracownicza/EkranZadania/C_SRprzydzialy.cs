// The station's list of the worker's tasks, as C_Pracownik, Z_Pracownik
// and Rozwiazania use it. Tasks in the queue and piecework tasks sit on two tabs; a tile per task
// (Przydzial_Click, Tag = the task), a tile for registering production without a task
// (Faktow_Click, while the ad-hoc order period is on) and, on a basket station, the tasks
// waiting at the parent station, which any worker may take (Koszykowy_Click). The list can be
// expanded to the whole screen (Rozwin_Wybor) and collapsed again (Zwin_Wybor).
using adBazaProdukcja.Encje;
using DevExpress.XtraEditors;
using Produkcja.IndywidualneRozwiazania;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza.EkranZadania
{
    public partial class C_SRprzydzialy : UserControl
    {
        /// <summary>The worker's station whose tasks are listed; set before UstawWszystko.</summary>
        public Stanowisko stanowisko;

        /// <summary>0 shows every task; otherwise only that many, in queue order.</summary>
        public int MaksymalnaIloscPrzydzialow { get; set; }

        /// <summary>
        /// Raised after wybrany has been set to the clicked task and before the list is redrawn
        /// with the new highlight.
        /// </summary>
        public event TileItemClickEventHandler Przydzial_Click;
        /// <summary>
        /// Raised only from the parent station's tiles, which PrzyRozwijaniu adds. Clicking them
        /// does not change wybrany.
        /// </summary>
        public event TileItemClickEventHandler Koszykowy_Click;
        /// <summary>
        /// Raised between ZatrzymajOdliczanie and UruchomOdliczanie. The restart sits in a finally
        /// block, so it runs even when a handler throws.
        /// </summary>
        public event TileItemClickEventHandler Faktow_Click;
        public event EventHandler Zwin_Wybor;
        public event EventHandler Rozwin_Wybor;
        public event EventHandler Dotknieto;
        public event EventHandler ZatrzymajOdliczanie;
        public event EventHandler UruchomOdliczanie;

        /// <summary>
        /// Created in UstawWszystko and passed to every Wczytaj call; it is null until then.
        /// </summary>
        private _Buffor buffor;
        /// <summary>
        /// The tab on show: true for piecework tasks, false for queued ones.
        /// </summary>
        private bool akordowe = false;
        private bool rozwiniety = false;
        /// <summary>
        /// The last list read, in queue order. It is never null, and an empty array stands for no
        /// tasks.
        /// </summary>
        private Przydział[] przydzialy = new Przydział[0];
        /// <summary>
        /// The task drawn in green, matched by Id against the tiles.
        /// </summary>
        private Przydział wybrany;

        public C_SRprzydzialy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the four Akord_ statuses count as piecework.
        /// </summary>
        private static bool Akordowy(Przydział p)
        {
            return p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku
                || p.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania || p.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo;
        }

        public void UstawWszystko()
        {
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            przydzialy = new Przydział[0];
            wybrany = null;
            akordowe = false;
            rozwiniety = false;
            // Registering production is offered only when the station registers facts and the
            // ad-hoc order period is not switched off.
            f_faktow.Visible = stanowisko != null && stanowisko.RejestracjaFaktow != RejestracjaFaktowStanowiska.Brak
                && Ustawienia.Handler.ParametryTechnolog.OkresowoscZPc != UstawieniaProdukcja.OkresowoscZPc.Wylaczone;
            PokazZakladki();
            Rozwiazania.C_SRprzydzialy_PoUstawWszystko(this);
        }

        /// <summary>
        /// Reads the station's active tasks again and shows the current tab. The chosen task is
        /// kept when it is still active (as the fresh copy); otherwise the task in progress, else the
        /// first in the queue, becomes the chosen one. Returns the tasks shown.
        /// </summary>
        public Przydział[] OdświeżListęPrzydziałów(Stanowisko st, Przydział wybranyPrzydzial, out Przydział nowyWybrany)
        {
            stanowisko = st;
            Przydział[] wczytane;
            // The list is replaced only when both the read and the queue numbering succeed.
            // Otherwise it becomes empty.
            if (st != null && Przydział.Wczytaj_WgStanowiskoPracownikaAktywne(out wczytane, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, st.Id, buffor) && wczytane != null
                && Program.BazaProdukcji.NadajNumeryWKolejce(wczytane, st, false, false))
                przydzialy = wczytane.OrderBy(p => p.NumerPorzadkowy).ThenBy(p => p.Id).ToArray();
            else
                przydzialy = new Przydział[0];

            // Matching by Id swaps the old object for the freshly read copy of the same task.
            wybrany = wybranyPrzydzial == null ? null : przydzialy.FirstOrDefault(p => p.Id == wybranyPrzydzial.Id);
            // Fallback order: first a task in progress, then the first task on the current tab,
            // then any task. For example, with A queued and B a piecework task in progress, B is
            // chosen and the tab switches to piecework.
            if (wybrany == null)
                wybrany = przydzialy.FirstOrDefault(p => p.StatusPrzydzialu == StatusPrzydzialu.W_tolku || p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku)
                    ?? przydzialy.FirstOrDefault(p => Akordowy(p) == akordowe)
                    ?? przydzialy.FirstOrDefault();
            if (wybrany != null) akordowe = Akordowy(wybrany);

            nowyWybrany = wybrany;
            return PokazPrzydzialy();
        }

        /// <summary>Back to the collapsed list on the tab of the chosen task.</summary>
        public void Zresetuj(bool poZalogowaniu)
        {
            if (Rozwiazania.C_SRprzydzialy_PrzedZresetuj(this, poZalogowaniu)) return;
            rozwiniety = false;
            f_rozwinWybor.Text = "rozwiń wybór";
            // The tab follows the chosen task. With nothing chosen it falls back to the queued
            // tab.
            akordowe = wybrany != null && Akordowy(wybrany);
            PokazPrzydzialy();
        }

        /// <summary>Run before the worker's screen is shown: the list starts collapsed.</summary>
        public void PrzedPokazaniem()
        {
            Zresetuj(false);
        }

        /// <summary>
        /// On a basket station the expanded list also offers the tasks waiting at the parent
        /// station.
        /// </summary>
        public void PrzyRozwijaniu()
        {
            // Own tasks are drawn first, so the parent station's tiles are appended after them.
            // The next PokazPrzydzialy clears the parent station's tiles again.
            PokazPrzydzialy();
            if (stanowisko == null || stanowisko.Ojciec == null) return;
            Przydział[] koszyk;
            if (Przydział.Wczytaj_WgStanowiskoPracownikaAktywne(out koszyk, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, stanowisko.Ojciec.Id, buffor) && koszyk != null)
            {
                // Only tasks still waiting in a queue at the parent station are offered.
                foreach (Przydział p in koszyk.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce)
                    .OrderBy(p => p.NumerPorzadkowy).ThenBy(p => p.Id))
                {
                    TileItem ti = NowyKafelek(p, Color.Khaki);
                    ti.ItemClick += (s, e) => { Dotkniecie(); if (Koszykowy_Click != null) Koszykowy_Click(s, e); };
                    f_grupa.Items.Add(ti);
                }
            }
        }

        public void UstawTabPrzydzialyKolejkowe()
        {
            akordowe = false;
            PokazPrzydzialy();
        }

        public void UstawTabPrzydzialyAkordowe()
        {
            akordowe = true;
            PokazPrzydzialy();
        }

        /// <summary>
        /// Expands the list to the whole screen or collapses it. A non-null sender (the caller
        /// showing the list again) only expands.
        /// </summary>
        public void f_rozwinWybor_Click(object sender, EventArgs e)
        {
            Dotkniecie();
            // Collapses only when the list is expanded and sender is null. Any non-null sender,
            // even while expanded, raises Rozwin_Wybor again.
            if (rozwiniety && sender == null)
            {
                rozwiniety = false;
                f_rozwinWybor.Text = "rozwiń wybór";
                if (Zwin_Wybor != null) Zwin_Wybor(this, EventArgs.Empty);
            }
            else
            {
                rozwiniety = true;
                f_rozwinWybor.Text = "zwiń wybór";
                if (Rozwin_Wybor != null) Rozwin_Wybor(this, EventArgs.Empty);
            }
        }

        private Przydział[] PokazPrzydzialy()
        {
            bool przerwano;
            // A hook that reports the display as interrupted leaves the tiles untouched and
            // returns the whole list.
            if (Rozwiazania.C_SRprzydzialy_PrzedPokazPrzydzialy(out przerwano, this) && przerwano)
                return przydzialy;

            PokazZakladki();
            Przydział[] pokazane = przydzialy.Where(p => Akordowy(p) == akordowe).ToArray();
            // For example, with five queued tasks and a maximum of 3, the first three in queue
            // order are shown.
            if (MaksymalnaIloscPrzydzialow > 0)
                pokazane = pokazane.Take(MaksymalnaIloscPrzydzialow).ToArray();

            // Clearing the items also removes any parent station tiles added by PrzyRozwijaniu.
            f_grupa.Items.Clear();
            foreach (Przydział p in pokazane)
            {
                TileItem ti = NowyKafelek(p, wybrany != null && p.Id == wybrany.Id ? Color.LightGreen : Color.White);
                ti.ItemClick += (s, e) =>
                {
                    // wybrany is set before Przydzial_Click, so handlers already see the new
                    // choice. The redraw afterwards moves the green highlight.
                    wybrany = (Przydział)((TileItem)s).Tag;
                    Dotkniecie();
                    if (Przydzial_Click != null) Przydzial_Click(s, e);
                    PokazPrzydzialy();
                };
                f_grupa.Items.Add(ti);
            }
            return pokazane;
        }

        private TileItem NowyKafelek(Przydział p, Color kolor)
        {
            TileItem ti = new TileItem();
            ti.ItemSize = TileItemSize.Wide;
            ti.Tag = p;
            // Without an order item or its ware, the symbol and name lines are left out and the
            // tile starts with a blank line.
            string towar = p.PozycjaZlecenia != null && p.PozycjaZlecenia.TowarGT != null ? p.PozycjaZlecenia.TowarGT.Symbol + Environment.NewLine + p.PozycjaZlecenia.TowarGT.Nazwa : "";
            ti.Text = towar + Environment.NewLine + string.Format("{0:# ##0.###}", p.Ilosc) + "   " + StatusNapis(p.StatusPrzydzialu);
            ti.AppearanceItem.Normal.BackColor = kolor;
            ti.AppearanceItem.Normal.ForeColor = Color.Black;
            return ti;
        }

        private static string StatusNapis(StatusPrzydzialu s)
        {
            switch (s)
            {
                case StatusPrzydzialu.W_tolku:
                case StatusPrzydzialu.Akord_W_toku: return "w toku";
                case StatusPrzydzialu.Spauzowane: return "wstrzymane";
                case StatusPrzydzialu.DoPrzygotowania:
                case StatusPrzydzialu.Akord_DoPrzygotowania: return "do przygotowania";
                case StatusPrzydzialu.PrzygotowaneCzesciowo:
                case StatusPrzydzialu.Akord_PrzygotowaneCzesciowo: return "przygotowane częściowo";
                // Every other status, queued tasks of both kinds included, reads "w kolejce".
                default: return "w kolejce";
            }
        }

        private void PokazZakladki()
        {
            // The two tab tiles are shown only when at least one piecework task exists.
            bool saAkordowe = przydzialy.Any(Akordowy);
            // The current tab is stored on the registration tile, so a Faktow_Click handler can
            // read it from the tile it receives.
            f_faktow.Tag = akordowe;
            f_kolejkowe.Visible = saAkordowe;
            f_akordowe.Visible = saAkordowe;
            f_kolejkowe.Checked = !akordowe;
            f_akordowe.Checked = akordowe;
        }

        private void Dotkniecie()
        {
            if (Dotknieto != null) Dotknieto(this, EventArgs.Empty);
        }

        private void f_faktow_ItemClick(object sender, TileItemEventArgs e)
        {
            Dotkniecie();
            if (ZatrzymajOdliczanie != null) ZatrzymajOdliczanie(this, EventArgs.Empty);
            try
            {
                if (Faktow_Click != null) Faktow_Click(sender, e);
            }
            finally
            {
                if (UruchomOdliczanie != null) UruchomOdliczanie(this, EventArgs.Empty);
            }
        }

        private void f_kolejkowe_ItemClick(object sender, TileItemEventArgs e)
        {
            Dotkniecie();
            UstawTabPrzydzialyKolejkowe();
        }

        private void f_akordowe_ItemClick(object sender, TileItemEventArgs e)
        {
            Dotkniecie();
            UstawTabPrzydzialyAkordowe();
        }

        private void f_rozwinWybor_ItemClick(object sender, TileItemEventArgs e)
        {
            // A null sender makes the menu tile toggle between expanded and collapsed.
            f_rozwinWybor_Click(null, null);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private TileControl f_menu;
        private TileGroup f_grupaMenu;
        private TileItem f_kolejkowe;
        private TileItem f_akordowe;
        private TileItem f_faktow;
        private TileItem f_rozwinWybor;
        private TileControl f_lista;
        private TileGroup f_grupa;

        /// <summary>
        /// The menu keeps a fixed 170-pixel column, and the task tiles fill the rest of the width.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.f_menu = new TileControl();
            this.f_grupaMenu = new TileGroup();
            this.f_kolejkowe = new TileItem();
            this.f_akordowe = new TileItem();
            this.f_faktow = new TileItem();
            this.f_rozwinWybor = new TileItem();
            this.f_lista = new TileControl();
            this.f_grupa = new TileGroup();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.f_menu, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_lista, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            this.f_kolejkowe.Text = "zadania";
            this.f_kolejkowe.Name = "f_kolejkowe";
            this.f_kolejkowe.ItemClick += new TileItemClickEventHandler(this.f_kolejkowe_ItemClick);
            this.f_akordowe.Text = "akord";
            this.f_akordowe.Name = "f_akordowe";
            this.f_akordowe.ItemClick += new TileItemClickEventHandler(this.f_akordowe_ItemClick);
            this.f_faktow.Text = "rejestruj produkcję";
            this.f_faktow.Name = "f_faktow";
            this.f_faktow.ItemClick += new TileItemClickEventHandler(this.f_faktow_ItemClick);
            this.f_rozwinWybor.Text = "rozwiń wybór";
            this.f_rozwinWybor.Name = "f_rozwinWybor";
            this.f_rozwinWybor.ItemClick += new TileItemClickEventHandler(this.f_rozwinWybor_ItemClick);
            this.f_grupaMenu.Items.Add(this.f_kolejkowe);
            this.f_grupaMenu.Items.Add(this.f_akordowe);
            this.f_grupaMenu.Items.Add(this.f_faktow);
            this.f_grupaMenu.Items.Add(this.f_rozwinWybor);
            this.f_grupaMenu.Name = "f_grupaMenu";
            this.f_menu.Groups.Add(this.f_grupaMenu);
            this.f_menu.Dock = DockStyle.Fill;
            this.f_menu.ItemSize = 60;
            this.f_menu.Name = "f_menu";

            this.f_grupa.Name = "f_grupa";
            this.f_lista.Groups.Add(this.f_grupa);
            this.f_lista.Dock = DockStyle.Fill;
            this.f_lista.ItemSize = 120;
            this.f_lista.Name = "f_lista";

            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "C_SRprzydzialy";
            this.Size = new Size(1200, 158);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
