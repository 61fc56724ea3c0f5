// The window C_Pracownik opens before a queue task starts, asking the worker
// why work stood still since the end of the last time block. A gap shorter than the configured
// minimum (ParametryOgolne.MinimalnaDlugoscPrzerwyPracownika, minutes), or one reaching back before
// today, records nothing and answers OK at once. Otherwise the worker picks a reason (an active
// Wymówka); a break outside the reason's own length range (CzasMin..CzasMax minutes, where set) needs
// a supervisor's confirmation (F_Poswiadczenie). The new break goes to NowePrzerwy (saved by the caller
// once the task has started), DataStartu is the task's start and Poswiadczajacy the confirming user.
using adBazaProdukcja.Encje;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza
{
    public partial class F_PowódPrzerwy : Form
    {
        /// <summary>
        /// Read once per PopUp from the server clock rather than the local one, so the gap check,
        /// the header and the end of the new break all use the same instant.
        /// </summary>
        public DateTime DataStartu { get; private set; }
        public Uzytkownik Poswiadczajacy { get; private set; }
        /// <summary>
        /// Created once and cleared at each PopUp. After the early OK it is empty, and after a tile
        /// it holds exactly one break, so callers must accept OK with an empty list.
        /// </summary>
        public List<Przerwa> NowePrzerwy { get; private set; }

        private Pracownik pracownik;
        private Stanowisko stanowisko;
        /// <summary>
        /// End of the worker's newest block. It is set only when the dialog is actually shown, and
        /// Wybrano measures the break from it.
        /// </summary>
        private DateTime poczatekPrzerwy;

        public F_PowódPrzerwy()
        {
            InitializeComponent();
            NowePrzerwy = new List<Przerwa>();
        }

        public DialogResult PopUp(Pracownik _pracownik, Stanowisko _stanowisko)
        {
            pracownik = _pracownik;
            stanowisko = _stanowisko;
            DataStartu = Program.BazaProdukcji.CzasSerwera(false);
            Poswiadczajacy = null;
            NowePrzerwy.Clear();

            Bloczek ostatni;
            // A failed read, no block, a block ending on another day or a gap below the minimum
            // all return OK without showing anything; e.g. block ended 09:40, now 10:05, minimum
            // 15: 25 is not below 15, so the reasons are offered.
            if (!Bloczek.Wczytaj_WgIdPracownikaNajnowszy(out ostatni, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, pracownik.Id) || ostatni == null
                || ostatni.Data_Do.Date != DataStartu.Date
                || (DataStartu - ostatni.Data_Do).TotalMinutes < Ustawienia.Handler.ParametryOgolne.MinimalnaDlugoscPrzerwyPracownika)
                return DialogResult.OK;

            poczatekPrzerwy = ostatni.Data_Do;
            // The cast truncates, so 25.8 minutes shows as 25, the same whole-minute figure that
            // Wybrano checks against the reason's limits.
            f_naglowek.Text = "Przerwa od " + poczatekPrzerwy.ToString("HH:mm") + " do " + DataStartu.ToString("HH:mm")
                + " (" + (int)(DataStartu - poczatekPrzerwy).TotalMinutes + " min). Wybierz powód przerwy:";
            Wymówka[] wymowki;
            // Only active reasons are offered, ordered by Grupa then Nazwa; if loading fails the
            // window opens with no tiles and the worker can only cancel.
            if (Wymówka.Wczytaj_Wszystkie(out wymowki, Program.BazaProdukcji) && wymowki != null)
                foreach (Wymówka w in wymowki.Where(w => w.Aktywna).OrderBy(w => w.Grupa).ThenBy(w => w.Nazwa))
                {
                    TileItem ti = new TileItem();
                    ti.ItemSize = TileItemSize.Wide;
                    // The tile carries its Wymówka so the click handler can read the chosen reason
                    // back.
                    ti.Tag = w;
                    ti.Text = w.Nazwa + (string.IsNullOrEmpty(w.Opis) ? "" : Environment.NewLine + w.Opis);
                    ti.AppearanceItem.Normal.BackColor = Color.SteelBlue;
                    ti.AppearanceItem.Normal.ForeColor = Color.White;
                    ti.ItemClick += Wybrano;
                    f_grupa.Items.Add(ti);
                }
            // "anuluj" or Escape returns Cancel, and NowePrzerwy stays empty.
            return ShowDialog();
        }

        private void Wybrano(object sender, TileItemEventArgs e)
        {
            Wymówka w = (Wymówka)((TileItem)sender).Tag;
            // A bound of zero or less means no limit on that side; e.g. CzasMin 5, CzasMax 30: 25
            // minutes passes, while 45 needs confirmation.
            int minut = (int)(DataStartu - poczatekPrzerwy).TotalMinutes;
            if ((w.CzasMin > 0 && minut < w.CzasMin) || (w.CzasMax > 0 && minut > w.CzasMax))
            {
                using (F_Poswiadczenie f = new F_Poswiadczenie())
                {
                    // A refused confirmation returns without closing, so the worker stays in this
                    // window and may pick another reason or cancel.
                    if (f.ShowDialog(stanowisko) != DialogResult.OK) return;
                    Poswiadczajacy = f.WybranyPoswiadzcajacy;
                }
            }
            NowePrzerwy.Add(new Przerwa(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
            {
                Id = 0,
                Pracownik = pracownik,
                DataOd = poczatekPrzerwy,
                DataDo = DataStartu,
                Wymówka = w,
                BylEdytowany = false,
                ZmianaDatyStartu = false,
                Poswiadczajacy = Poswiadczajacy,
                UwagaPracownika = "",
                NotatkaPracownika = "",
                UwagaKierownika = ""
            });
            // Setting DialogResult closes the modal window, so ShowDialog in PopUp returns OK.
            DialogResult = DialogResult.OK;
        }

        private TableLayoutPanel tableLayoutPanel1;
        private Label f_naglowek;
        private TileControl f_powody;
        private TileGroup f_grupa;
        private Button f_anuluj;

        /// <summary>
        /// Header row 60 px, tiles fill the middle, cancel row 70 px; the cancel button is also the
        /// form's CancelButton, so Escape cancels.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.f_naglowek = new Label();
            this.f_powody = new TileControl();
            this.f_grupa = new TileGroup();
            this.f_anuluj = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.Controls.Add(this.f_naglowek, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_powody, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_anuluj, 0, 2);

            this.f_naglowek.Dock = DockStyle.Fill;
            this.f_naglowek.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.f_powody.Groups.Add(this.f_grupa);
            this.f_powody.Dock = DockStyle.Fill;
            this.f_powody.ItemSize = 110;
            this.f_anuluj.Dock = DockStyle.Fill;
            this.f_anuluj.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            this.f_anuluj.Text = "anuluj";
            this.f_anuluj.DialogResult = DialogResult.Cancel;

            this.CancelButton = this.f_anuluj;
            this.ClientSize = new Size(1000, 650);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Powód przerwy";
            this.Name = "F_PowódPrzerwy";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
