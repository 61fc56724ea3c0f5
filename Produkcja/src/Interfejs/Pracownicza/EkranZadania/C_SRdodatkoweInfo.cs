// The station's "additional information" panel for the chosen task, as
// C_Pracownik uses it: the notes of the task, its order line and its order, the attachments of
// the task's norm (Pliki), and a blinking frame while there is a note to read.
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kierownictwo.BilbliotekaPlikow;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza.EkranZadania
{
    public partial class C_SRdodatkoweInfo : UserControl
    {
        /// <summary>Raised on every touch of the panel.</summary>
        public event EventHandler Dotknieto;
        /// <summary>Raised when the attachments button is pressed; the sender is the button (Pliki).</summary>
        public event EventHandler PrzyciskZalacznikow;

        private bool mignij = false;

        public adPlikiButton Pliki { get { return f_pliki; } }

        public C_SRdodatkoweInfo()
        {
            InitializeComponent();
            f_pliki.PlikMgr = BezPlikow();
            f_pliki.ClickButton += (b) => { if (PrzyciskZalacznikow != null) PrzyciskZalacznikow(b, EventArgs.Empty); };
        }

        /// <summary>
        /// Shows the notes of the task, of its order line and of its order, one per line; null clears the panel.
        /// </summary>
        public void PokazPrzydzial(Przydział przydzial)
        {
            if (przydzial == null)
            {
                f_info.Text = "";
                f_pliki.PlikMgr = BezPlikow();
                return;
            }
            string[] info = new string[]
            {
                przydzial.DodatkoweInfo,
                przydzial.PozycjaZlecenia == null ? null : przydzial.PozycjaZlecenia.Info,
                przydzial.PozycjaZlecenia == null || przydzial.PozycjaZlecenia.Zlecenie == null ? null : przydzial.PozycjaZlecenia.Zlecenie.Info
            };
            f_info.Text = string.Join(Environment.NewLine, info.Where(s => !string.IsNullOrWhiteSpace(s)));
            f_pliki.PlikMgr = przydzial.NormaProdukcji == null ? BezPlikow() : przydzial.NormaProdukcji.PlikiMgr;
        }

        /// <summary>
        /// A task without a norm lists no files; the button still needs a manager, because it reloads
        /// its list whenever it is refreshed (under Mono also on every change of Enabled).
        /// </summary>
        private static PlikMgr BezPlikow()
        {
            return new PlikMgr(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, 0, TypObiektuEncji.NormaProdukcji);
        }

        /// <summary>
        /// Called once a second: while there is a note, the frame switches between orange and the
        /// panel colour, so the note catches the worker's eye.
        /// </summary>
        public void Mruganie()
        {
            mignij = f_info.Text.Length > 0 && !mignij;
            f_ramka.BackColor = mignij ? Color.Orange : BackColor;
        }

        private void Dotkniecie(object sender, EventArgs e)
        {
            if (Dotknieto != null)
                Dotknieto(this, e);
        }

        private Panel f_ramka;
        private TableLayoutPanel tableLayoutPanel1;
        private Label f_info;
        private adPlikiButton f_pliki;

        private void InitializeComponent()
        {
            this.f_ramka = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.f_info = new Label();
            this.f_pliki = new adPlikiButton();
            this.f_ramka.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.f_ramka.Dock = DockStyle.Fill;
            this.f_ramka.Padding = new Padding(3);
            this.f_ramka.Controls.Add(this.tableLayoutPanel1);
            this.f_ramka.Name = "f_ramka";

            this.tableLayoutPanel1.BackColor = Color.White;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.f_info, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_pliki, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Click += new EventHandler(this.Dotkniecie);

            this.f_info.Dock = DockStyle.Fill;
            this.f_info.Font = new Font("Tahoma", 12F);
            this.f_info.TextAlign = ContentAlignment.TopLeft;
            this.f_info.Name = "f_info";
            this.f_info.Click += new EventHandler(this.Dotkniecie);

            this.f_pliki.Dock = DockStyle.Top;
            this.f_pliki.WersjaDotykowa = true;
            this.f_pliki.Name = "f_pliki";

            this.Controls.Add(this.f_ramka);
            this.Name = "C_SRdodatkoweInfo";
            this.Size = new Size(400, 150);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.f_ramka.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
