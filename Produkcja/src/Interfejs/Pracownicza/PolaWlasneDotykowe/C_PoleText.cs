// The touch row for a text custom field and for the dictionary fields
// (SlownikPGT, Technologie, SQL dictionaries), as C_PolaWlasne uses it; laid out like C_PoleLiczba.
using adBazaProdukcja.Encje;
using adKontrolki;
using adWspolne;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza.PolaWlasneDotykowe
{
    public partial class C_PoleText : UserControl
    {
        private PoleWlasne pole;
        /// <summary>
        /// True while Value is being set from code, so text written by the program raises no
        /// ZmianaWartosci.
        /// </summary>
        private bool ustawiam = false;
        public event EventHandler ZmianaWartosci;

        /// <summary>
        /// Id of the chosen dictionary entry (or SQL row); null when nothing is chosen.
        /// </summary>
        public int? ValuePola { get; set; }

        /// <summary>
        /// True for the six dictionary kinds, both PGT and SQL; false while no field is set.
        /// </summary>
        private bool Slownikowe
        {
            get
            {
                return pole != null && (pole.Rodzaj == RodzajPola.SlownikPGT_Tekst || pole.Rodzaj == RodzajPola.SlownikPGT_Data || pole.Rodzaj == RodzajPola.SlownikPGT_Liczba
                    || pole.Rodzaj == RodzajPola.SlownikSQL_Data || pole.Rodzaj == RodzajPola.SlownikSQL_Liczba || pole.Rodzaj == RodzajPola.SlownikSQL_Tekst);
            }
        }

        public PoleWlasne Pole
        {
            get { return pole; }
            set
            {
                pole = value;
                f_nazwa.Text = value.Nazwa + "-" + value.Opis + ":";

                if (Slownikowe)
                {
                    // Dictionary values are only chosen from the list.
                    f_tekst.ReadOnly = true;
                    // For dictionary fields the button opens the list of entries instead of
                    // clearing the text.
                    f_przycisk.Text = "(wybierz)";
                }
                // A calculated text is read-only and has no button at all.
                if (value.Rodzaj == RodzajPola.WynikSQL_Tekst)
                {
                    f_tekst.ReadOnly = true;
                    f_przycisk.Visible = false;
                }
            }
        }

        public string Value
        {
            get { return f_tekst.Text; }
            set
            {
                ustawiam = true;
                // Null is stored as an empty string, so Value never returns null.
                f_tekst.Text = value ?? "";
                ustawiam = false;
            }
        }

        public bool OddRow
        {
            set
            {
                if (value == true)
                {
                    BackColor = Color.FromArgb(195, 195, 195);
                    tableLayoutPanel1.BackColor = Color.FromArgb(195, 195, 195);
                    f_nazwa.BackColor = Color.FromArgb(195, 195, 195);
                }
            }
        }

        public C_PoleText()
        {
            InitializeComponent();
        }

        public void Zablokuj()
        {
            f_tekst.ReadOnly = true;
            f_przycisk.Enabled = false;
            // The grey background marks the row as locked.
            f_tekst.BackColor = Color.DarkGray;
        }

        private void f_tekst_TextChanged(object sender, EventArgs e)
        {
            // Dictionary fields report changes only through Wybierz, so their text edits raise no
            // event here.
            if (!ustawiam && !Slownikowe && ZmianaWartosci != null)
                ZmianaWartosci(this, e);
        }

        private void f_tekst_Enter(object sender, EventArgs e)
        {
            // The on-screen keyboard opens only for an editable box, and only when it is not
            // switched off in ParametryOgolne.
            if (!f_tekst.ReadOnly && !Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa)
                adKlawiaturaEkranowa.Pokaz(Ustawienia.Handler.ParametryOgolne.TrybTabletuSR);
        }

        private void f_tekst_Leave(object sender, EventArgs e)
        {
            // In tablet mode the keyboard is not hidden here; otherwise it is hidden every time
            // focus leaves.
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) adKlawiaturaEkranowa.Ukryj();
        }

        private void f_przycisk_Click(object sender, EventArgs e)
        {
            // For plain text the button clears the text and raises the event itself, because the
            // Value setter suppresses it.
            if (!Slownikowe)
            {
                Value = "";
                if (ZmianaWartosci != null)
                    ZmianaWartosci(this, e);
                return;
            }

            // The list offers the active entries of the field's dictionary (or the rows of its
            // query) and a last item that clears the choice.
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Font = new Font(Font.FontFamily, 14);
            // SQL kinds list the query's rows as (id, text) pairs sorted by text; PGT dictionaries
            // list their active entries sorted by Id and labelled with PierwszaWartosc.
            if (pole.Rodzaj == RodzajPola.SlownikSQL_Data || pole.Rodzaj == RodzajPola.SlownikSQL_Liczba || pole.Rodzaj == RodzajPola.SlownikSQL_Tekst)
            {
                var wpisy = pole.SlownikSQL(Program.BazaProdukcji);
                if (wpisy != null)
                    foreach (var wpis in wpisy.OrderBy(x => x.Item2))
                    {
                        // Copied to a local so each menu handler keeps its own row's id.
                        int id = wpis.Item1;
                        menu.Items.Add(wpis.Item2, null, (s, a) => Wybierz(id));
                    }
            }
            else if (pole.Slownik(Program.BazaProdukcji) != null)
            {
                foreach (ObiektWlasny wpis in pole.Slownik(Program.BazaProdukcji).WpisySlownika.Where(o => o.Aktywny == true).OrderBy(x => x.Id))
                {
                    int id = wpis.Id;
                    menu.Items.Add(wpis.PierwszaWartosc(), null, (s, a) => Wybierz(id));
                }
            }
            // Always the last item; picking it sets ValuePola to null.
            menu.Items.Add("(wyczyść)", null, (s, a) => Wybierz(null));
            // Opens directly below the button.
            menu.Show(f_przycisk, new Point(0, f_przycisk.Height));
        }

        /// <summary>
        /// The chosen id is kept in ValuePola and announced through ZmianaWartosci with
        /// EventArgs.Empty; the displayed text is left as it was.
        /// </summary>
        private void Wybierz(int? id)
        {
            ValuePola = id;
            if (ZmianaWartosci != null)
                ZmianaWartosci(this, EventArgs.Empty);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private Label f_nazwa;
        private TextBox f_tekst;
        private Button f_przycisk;

        /// <summary>
        /// Columns are 40% label, 60% text and 110 px button; focus entering and leaving the text
        /// box drives the on-screen keyboard.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.f_nazwa = new Label();
            this.f_tekst = new TextBox();
            this.f_przycisk = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.f_nazwa, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_tekst, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_przycisk, 2, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            this.f_nazwa.Dock = DockStyle.Fill;
            this.f_nazwa.Font = new Font("Tahoma", 12F);
            this.f_nazwa.TextAlign = ContentAlignment.MiddleLeft;
            this.f_nazwa.Name = "f_nazwa";

            this.f_tekst.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.f_tekst.Font = new Font("Tahoma", 16F);
            this.f_tekst.Name = "f_tekst";
            this.f_tekst.TextChanged += new EventHandler(this.f_tekst_TextChanged);
            this.f_tekst.Enter += new EventHandler(this.f_tekst_Enter);
            this.f_tekst.Leave += new EventHandler(this.f_tekst_Leave);

            this.f_przycisk.Dock = DockStyle.Fill;
            this.f_przycisk.Font = new Font("Tahoma", 10F);
            this.f_przycisk.Text = "(wyczyść)";
            this.f_przycisk.Name = "f_przycisk";
            this.f_przycisk.Click += new EventHandler(this.f_przycisk_Click);

            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "C_PoleText";
            this.Size = new Size(600, 57);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
