// The station's reports page (the second page of C_Pracownik), as
// C_Pracownik and F_Glowne use it: the worker's production finished today (product, quantity,
// time worked, time by the norm and the norm's percentage), or with PokazHistorie the last 30
// days by day; a back tile (Powrot), a lock tile (Blokada), and f_timer_50, which refreshes the
// open page every 50 seconds.
using adBazaProdukcja.Encje;
using adWspolne;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza.EkranZadania
{
    public partial class C_SRraporty : UserControl
    {
        public event EventHandler Dotknieto;
        public event EventHandler Powrot;
        public event EventHandler Blokada;

        /// <summary>
        /// Created in InitializeComponent with a 50000 ms interval; UstawWszystko switches it on or
        /// off to match the control's Enabled at that moment, SchowajHistorie always switches it
        /// off, and each Tick reloads only while the page is visible and enabled.
        /// </summary>
        public System.Windows.Forms.Timer f_timer_50;

        private Pracownik pracownik;
        /// <summary>
        /// Selects both the date range and the grouping in OdswiezWszystko: false gives today only
        /// with one row per product, true gives the last 30 days with one row per day and product;
        /// Przygotuj and SchowajHistorie set it back to false.
        /// </summary>
        private bool historia = false;

        public C_SRraporty()
        {
            InitializeComponent();
        }

        /// <summary>Sets the worker whose results the page shows.</summary>
        public void Przygotuj(Pracownik _pracownik)
        {
            pracownik = _pracownik;
            historia = false;
            // Przygotuj does not reload, so the grid is emptied here to keep the previous worker's
            // rows off the page until the next OdswiezWszystko.
            f_wyniki.Rows.Clear();
        }

        public void UstawWszystko()
        {
            // The header depends on historia, so this must run after historia is set; with no
            // worker the name part is left empty.
            f_naglowek.Text = (historia ? "Wyniki z ostatnich 30 dni: " : "Wyniki z dzisiaj: ") + (pracownik == null ? "" : pracownik.ToString());
            f_timer_50.Enabled = Enabled;
        }

        public void PokazHistorie(Pracownik _pracownik)
        {
            pracownik = _pracownik;
            historia = true;
            // UstawWszystko runs before the reload so the header and timer already match history
            // mode when the rows appear.
            UstawWszystko();
            OdswiezWszystko();
        }

        public void SchowajHistorie()
        {
            historia = false;
            f_timer_50.Enabled = false;
            f_wyniki.Rows.Clear();
        }

        /// <summary>
        /// Reads the worker's finished production again: today, or by day for the last 30 days.
        /// </summary>
        public void OdswiezWszystko()
        {
            // Clearing first means a missing worker or a failed read leaves an empty grid rather
            // than stale rows.
            f_wyniki.Rows.Clear();
            if (pracownik == null) return;
            // Today is the date part of the server's clock, so the range does not depend on the
            // station's own clock.
            DateTime dzis = Program.BazaProdukcji.CzasSerwera(false).Date;
            // With historia the range starts 29 days before today and ends at the midnight after
            // today, so it covers 30 calendar days, today included; otherwise it covers today
            // alone.
            DateTime od = historia ? dzis.AddDays(-29) : dzis;
            adBazaProdukcja.Encje.Produkcja[] wyniki;
            if (!adBazaProdukcja.Encje.Produkcja.Wczytaj_WgIdPracownikaDataFinalizacji(out wyniki, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, pracownik.Id, od, dzis.AddDays(1), null) || wyniki == null)
                return;

            // In today mode every key gets dzis as its day, so the grouping is by product only;
            // rows are ordered newest day first, then by Id_tw.
            var grupy = wyniki.GroupBy(w => new { Dzien = historia ? w.DataFinalizacji.Date : dzis, w.Id_tw })
                .OrderByDescending(g => g.Key.Dzien).ThenBy(g => g.Key.Id_tw);
            foreach (var g in grupy)
            {
                // All results in a group share Id_tw, so the first one is enough for the product's
                // symbol and name.
                adBazaProdukcja.Encje.Produkcja p = g.First();
                int czasPracy = g.Sum(w => CzasPracy(w));
                int czasNormy = g.Sum(w => CzasNormy(w));
                // The percentage is norm time over work time, for example 3600 s by the norm
                // against 4800 s worked gives 100 * 3600 / 4800 = 75%; with no work time the cell
                // stays empty, avoiding a division by zero.
                f_wyniki.Rows.Add(g.Key.Dzien.ToString("yyyy-MM-dd"),
                    p.TowarGT == null ? "" : p.TowarGT.Symbol + " " + p.TowarGT.Nazwa,
                    string.Format("{0:# ##0.###}", g.Sum(w => w.Ilosc)),
                    czasPracy.HHmmss(), czasNormy.HHmmss(),
                    czasPracy == 0 ? "" : string.Format("{0:0}%", 100m * czasNormy / czasPracy));
            }
        }

        /// <summary>Seconds worked on the result's task: the sum of its time blocks.</summary>
        private static int CzasPracy(adBazaProdukcja.Encje.Produkcja w)
        {
            if (w.Przydzial == null) return 0;
            // Block lengths are summed as fractional seconds and truncated once at the end, for
            // example 90.6 s + 30.6 s = 121.2 s gives 121.
            return (int)w.Przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds);
        }

        /// <summary>Seconds the norm allows for the quantity made.</summary>
        private static int CzasNormy(adBazaProdukcja.Encje.Produkcja w)
        {
            // Without an assignment or a norm the norm time is 0, which shows as 0% whenever time
            // was worked.
            if (w.Przydzial == null || w.Przydzial.NormaProdukcji == null) return 0;
            return w.Przydzial.CzasSekundyWgNormy(w.Ilosc, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, w.Przydzial.StanMaszynyPrzyStarcie);
        }

        private void Dotkniecie(object sender, EventArgs e)
        {
            // Raised on clicks on the header, the grid and the back tile, but not the lock tile.
            if (Dotknieto != null) Dotknieto(this, EventArgs.Empty);
        }

        private void f_powrot_Click(object sender, EventArgs e)
        {
            // Dotknieto is raised before Powrot, so its handlers run before the page is left.
            Dotkniecie(sender, e);
            if (Powrot != null) Powrot(this, EventArgs.Empty);
        }

        private void f_blokada_Click(object sender, EventArgs e)
        {
            if (Blokada != null) Blokada(this, EventArgs.Empty);
        }

        private void f_timer_50_Tick(object sender, EventArgs e)
        {
            // The guard keeps a hidden or disabled page from reading the database on every tick.
            if (Visible && Enabled) OdswiezWszystko();
        }

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label f_naglowek;
        private Button f_powrot;
        private Button f_blokada;
        private DataGridView f_wyniki;

        protected override void Dispose(bool disposing)
        {
            // The timer was created with components as its container, so disposing components also
            // disposes the timer.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.f_naglowek = new Label();
            this.f_powrot = new Button();
            this.f_blokada = new Button();
            this.f_wyniki = new DataGridView();
            this.f_timer_50 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.f_wyniki)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.f_naglowek, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_powrot, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_blokada, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_wyniki, 0, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.f_wyniki, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            this.f_naglowek.Dock = DockStyle.Fill;
            this.f_naglowek.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            this.f_naglowek.TextAlign = ContentAlignment.MiddleLeft;
            this.f_naglowek.Name = "f_naglowek";
            this.f_naglowek.Click += new EventHandler(this.Dotkniecie);

            this.f_powrot.Dock = DockStyle.Fill;
            this.f_powrot.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.f_powrot.Text = "powrót";
            this.f_powrot.Name = "f_powrot";
            this.f_powrot.Click += new EventHandler(this.f_powrot_Click);

            this.f_blokada.Dock = DockStyle.Fill;
            this.f_blokada.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.f_blokada.Text = "zablokuj";
            this.f_blokada.Name = "f_blokada";
            this.f_blokada.Click += new EventHandler(this.f_blokada_Click);

            this.f_wyniki.AllowUserToAddRows = false;
            this.f_wyniki.AllowUserToDeleteRows = false;
            this.f_wyniki.ReadOnly = true;
            this.f_wyniki.RowHeadersVisible = false;
            this.f_wyniki.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.f_wyniki.Font = new Font("Tahoma", 12F);
            this.f_wyniki.RowTemplate.Height = 32;
            this.f_wyniki.Columns.Add("f_dzien", "Dzień");
            this.f_wyniki.Columns.Add("f_wyrob", "Wyrób");
            this.f_wyniki.Columns.Add("f_ilosc", "Ilość");
            this.f_wyniki.Columns.Add("f_czasPracy", "Czas pracy");
            this.f_wyniki.Columns.Add("f_czasNormy", "Czas wg normy");
            this.f_wyniki.Columns.Add("f_procent", "% normy");
            this.f_wyniki.Dock = DockStyle.Fill;
            this.f_wyniki.Name = "f_wyniki";
            this.f_wyniki.Click += new EventHandler(this.Dotkniecie);

            this.f_timer_50.Interval = 50000;
            this.f_timer_50.Tick += new EventHandler(this.f_timer_50_Tick);

            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "C_SRraporty";
            this.Size = new Size(1200, 800);
            ((System.ComponentModel.ISupportInitialize)(this.f_wyniki)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
