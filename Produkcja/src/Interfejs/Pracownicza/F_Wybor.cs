// The station's touch chooser, which the station's windows open for one
// choice and read back (ResultOpcja, ResultPakowanie, ResultPracownik, ResultNorma). Each PopUp_*
// fills the tiles with its candidates and shows the window; a tile chooses, "anuluj" cancels.
using adBazaProdukcja.Encje;
using adWspolne;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza
{
    public partial class F_Wybor : Form
    {
        /// <summary>
        /// The Tag of the clicked tile, whatever its type. The three typed results are the same
        /// object cast with as, so choosing a Pracownik leaves ResultPakowanie and ResultNorma
        /// null.
        /// </summary>
        public object ResultOpcja { get; private set; }
        public PakowanieWyrobu ResultPakowanie { get; private set; }
        public Pracownik ResultPracownik { get; private set; }
        public NormaProdukcji ResultNorma { get; private set; }

        public F_Wybor()
        {
            InitializeComponent();
        }

        /// <summary>Any list: (object, title, subtitle, dark colour, light colour, image) per tile.</summary>
        public DialogResult PopUp_WyborCzegokolwiek(Tuple2<object, string, string, Color, Color, Image>[] opcje, string tytul, string naglowek)
        {
            Text = tytul;
            f_naglowek.Text = naglowek;
            // One tile per tuple, in array order with no sorting; Item6 becomes the tile image.
            foreach (var o in opcje)
                DodajKafelek(o.Item1, o.Item2, o.Item3, o.Item4, o.Item5, o.Item6);
            // Only a tile click yields OK. On cancel the Result properties keep their earlier
            // values, which are null on a new window.
            return ShowDialog();
        }

        /// <summary>The active packing methods of the task's norm.</summary>
        public DialogResult PopUp_WyborPakowania(Przydział przydzial)
        {
            Text = "Wybór sposobu pakowania";
            f_naglowek.Text = "Wybierz sposób pakowania";
            // Without a task or norm no tiles are added and only cancel remains; capacity shows at
            // most three decimal places.
            if (przydzial != null && przydzial.NormaProdukcji != null)
                foreach (PakowanieWyrobu p in przydzial.NormaProdukcji.PakowaniaWyrobu.Where(x => x.Aktywne))
                    DodajKafelek(p, p.Nazwa, string.Format("{0:# ##0.###}", p.Pojemnosc), Color.SteelBlue, Color.LightSteelBlue, null);
            return ShowDialog();
        }

        /// <summary>The workers of the stations in the brigade of the task's norm; every active worker when the norm has no brigade.</summary>
        public DialogResult PopUp_WyborPracownika(Przydział przydzial)
        {
            Text = "Wybór pracownika";
            f_naglowek.Text = "Wybierz pracownika";
            // Workers come through the brigade stations that have a worker assigned. One worker
            // may appear several times, which DodajPracownikow collapses.
            IEnumerable<Pracownik> pracownicy = przydzial != null && przydzial.NormaProdukcji != null
                ? przydzial.NormaProdukcji.Brygady.Where(b => b.Stanowisko != null && b.Stanowisko.Pracownik != null).Select(b => b.Stanowisko.Pracownik)
                : Enumerable.Empty<Pracownik>();
            // Falls back to all active non-archival workers when there is no task, no norm or no
            // brigade worker; a failed load leaves the window with no tiles.
            if (!pracownicy.Any())
            {
                Pracownik[] wszyscy;
                if (Pracownik.Wczytaj_Niearchiwalnych(out wszyscy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) && wszyscy != null)
                    pracownicy = wszyscy.Where(p => p.Aktywny);
            }
            DodajPracownikow(pracownicy);
            return ShowDialog();
        }

        /// <summary>The members of the team that works at the station.</summary>
        public DialogResult PopUp_WyborPracownikaZespolu(Stanowisko stanowisko)
        {
            Text = "Wybór pracownika zespołu";
            f_naglowek.Text = "Wybierz pracownika zespołu";
            // Entries of Czlonkowie without a Pracownik are skipped.
            if (stanowisko != null && stanowisko.Pracownik != null)
                DodajPracownikow(stanowisko.Pracownik.Czlonkowie.Where(c => c.Pracownik != null).Select(c => c.Pracownik));
            return ShowDialog();
        }

        /// <summary>The current active norms under which production is registered without a task.</summary>
        public DialogResult PopUp_WyborFaktu(Stanowisko stanowisko)
        {
            Text = "Rejestracja produkcji";
            f_naglowek.Text = "Wybierz wyrób";
            NormaProdukcji[] normy;
            // A failed load or a null result leaves the window with only the cancel button.
            if (NormaProdukcji.Wczytaj_WgAktualnaFaktow(out normy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, true) && normy != null)
                DodajNormy(normy);
            return ShowDialog();
        }

        /// <summary>The current active norms of the product family of the task's norm.</summary>
        public DialogResult PopUp_WyborRodziny(Przydział przydzial)
        {
            Text = "Wybór wyrobu";
            f_naglowek.Text = "Wybierz wyrób z rodziny";
            NormaProdukcji[] normy;
            // The family id is taken from the task's norm, so no task or norm means no tiles.
            if (przydzial != null && przydzial.NormaProdukcji != null
                && NormaProdukcji.Wczytaj_WgAktualnaRodzina(out normy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, true, przydzial.NormaProdukcji.RodzinaWyrobu_Id) && normy != null)
                DodajNormy(normy);
            return ShowDialog();
        }

        private void DodajPracownikow(IEnumerable<Pracownik> pracownicy)
        {
            // Keeps the first worker of each Id, then sorts by surname and first name; e.g. a
            // worker on two brigade stations gets one tile, subtitled with Identyfikator.
            foreach (Pracownik p in pracownicy.GroupBy(p => p.Id).Select(g => g.First()).OrderBy(p => p.Nazwisko).ThenBy(p => p.Imie))
                DodajKafelek(p, p.Nazwisko + " " + p.Imie, p.Identyfikator, Color.FromArgb(192, 64, 0), Color.FromArgb(255, 128, 0), null);
        }

        private void DodajNormy(IEnumerable<NormaProdukcji> normy)
        {
            // Sorted by Symbol; the symbol is the tile title and Nazwa its second line.
            foreach (NormaProdukcji n in normy.OrderBy(n => n.Symbol))
                DodajKafelek(n, n.Symbol, n.Nazwa, Color.SeaGreen, Color.MediumSeaGreen, null);
        }

        /// <summary>
        /// Every tile of every PopUp_* goes through here. Tag carries the chosen object back to
        /// Wybrano, and a non-empty opis becomes a second text line.
        /// </summary>
        private void DodajKafelek(object wartosc, string tytul, string opis, Color ciemny, Color jasny, Image obrazek)
        {
            TileItem ti = new TileItem();
            ti.ItemSize = TileItemSize.Wide;
            ti.Tag = wartosc;
            ti.Text = tytul + (string.IsNullOrEmpty(opis) ? "" : Environment.NewLine + opis);
            ti.Image = obrazek;
            ti.AppearanceItem.Normal.BackColor = ciemny;
            // BackColor2 gives the tile a second background colour beside ciemny.
            ti.AppearanceItem.Normal.BackColor2 = jasny;
            ti.AppearanceItem.Normal.ForeColor = Color.White;
            ti.ItemClick += Wybrano;
            f_grupa.Items.Add(ti);
        }

        private void Wybrano(object sender, TileItemEventArgs e)
        {
            object w = ((TileItem)sender).Tag;
            ResultOpcja = w;
            ResultPakowanie = w as PakowanieWyrobu;
            ResultPracownik = w as Pracownik;
            ResultNorma = w as NormaProdukcji;
            // Setting DialogResult closes the modal window and makes the PopUp_* call return OK.
            DialogResult = DialogResult.OK;
        }

        private TableLayoutPanel tableLayoutPanel1;
        private Label f_naglowek;
        private TileControl f_opcje;
        private TileGroup f_grupa;
        private Button f_anuluj;

        /// <summary>
        /// Header row 50 px, tiles fill the middle, cancel row 70 px; cancel is also the form's
        /// CancelButton, so Escape closes the window with no result set.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.f_naglowek = new Label();
            this.f_opcje = new TileControl();
            this.f_grupa = new TileGroup();
            this.f_anuluj = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.Controls.Add(this.f_naglowek, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_opcje, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_anuluj, 0, 2);

            this.f_naglowek.Dock = DockStyle.Fill;
            this.f_naglowek.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            this.f_naglowek.TextAlign = ContentAlignment.MiddleLeft;

            this.f_opcje.Groups.Add(this.f_grupa);
            this.f_opcje.Dock = DockStyle.Fill;
            this.f_opcje.ItemSize = 110;

            this.f_anuluj.Dock = DockStyle.Fill;
            this.f_anuluj.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            this.f_anuluj.Text = "anuluj";
            this.f_anuluj.DialogResult = DialogResult.Cancel;

            this.CancelButton = this.f_anuluj;
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "F_Wybor";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
