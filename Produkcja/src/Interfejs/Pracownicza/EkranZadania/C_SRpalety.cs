// The station's panel of the output pallets of the chosen task, as
// C_Pracownik and F_KonczenieProdukcji use it: the pallets made so far (number, quantity, status,
// printed or not), a button adding an output pallet through F_DodajPaleteWyjscia, and a tap on a
// pallet opening it in the same window. While a window is open the station's lock countdown is
// held (ZatrzymajBlokowanie / WznowBlokowanie).
using adBazaProdukcja.Encje;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza.EkranZadania
{
    public partial class C_SRpalety : UserControl
    {
        /// <summary>
        /// Raised on any touch of the grid or the add button, before that action runs.
        /// </summary>
        public event EventHandler Dotknieto;
        /// <summary>
        /// ZatrzymajBlokowanie and WznowBlokowanie are raised as a pair around each pallet window.
        /// The resume sits in a finally block, so it is raised even when the window throws.
        /// </summary>
        public event EventHandler ZatrzymajBlokowanie;
        public event EventHandler WznowBlokowanie;
        /// <summary>Raised after a new output pallet has been saved.</summary>
        public event EventHandler DodanoPaleteWyjscia;

        /// <summary>
        /// These four fields are set only by PokazPrzydzial and are passed unchanged to
        /// F_DodajPaleteWyjscia.
        /// </summary>
        private Stanowisko stanowisko;
        private Przydział przydzial;
        private StacjaRobocza stacja;
        private Pracownik pracownik;

        public C_SRpalety()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the grid from przydzial.Palety. It is also called after each pallet window
        /// closes, so changes made there show up.
        /// </summary>
        public void PokazPrzydzial(Stanowisko _stanowisko, Przydział _przydzial, StacjaRobocza _stacja, Pracownik _pracownik)
        {
            stanowisko = _stanowisko;
            przydzial = _przydzial;
            stacja = _stacja;
            pracownik = _pracownik;

            f_grupa.Text = Ustawienia.Handler.ParametryMontazysta.nazwenictwo8Palet + " wyjścia";
            f_palety.Rows.Clear();
            // Adding needs a task that has a production norm.
            f_dodaj.Enabled = przydzial != null && przydzial.NormaProdukcji != null;
            // With no task the grid stays empty, and f_suma keeps whatever text it had before.
            if (przydzial == null) return;
            // The oldest pallet comes first. Each row's Tag holds its pallet, which is how a
            // double-click finds the pallet again.
            foreach (Paleta p in przydzial.Palety.OrderBy(x => x.DataUtworzenia))
            {
                int r = f_palety.Rows.Add(p.NumerPelny, string.Format("{0:# ##0.###}", p.Ilosc), p.Status.ToString(), p.DataWydruku == null ? "" : "tak");
                f_palety.Rows[r].Tag = p;
            }
            // Sum of the pallet quantities against the task quantity, each with up to three
            // decimals. For example, pallets of 40 and 35.5 on a task of 100 show 75.5 against
            // 100.
            f_suma.Text = "Razem: " + string.Format("{0:# ##0.###}", przydzial.Palety.Sum(x => x.Ilosc)) + " / " + string.Format("{0:# ##0.###}", przydzial.Ilosc);
        }

        /// <summary>Fits the columns to the panel's width after the layout changed.</summary>
        public void Resizem()
        {
            // Takes 4 pixels off for the border, with a floor of 100. The last column takes the
            // remainder, so integer rounding leaves no gap. For example, a client width of 504
            // gives w = 500, which splits into 200, 125 and 100, with 75 left for the printed
            // column.
            int w = Math.Max(f_palety.ClientSize.Width - 4, 100);
            f_numer.Width = w * 40 / 100;
            f_ilosc.Width = w * 25 / 100;
            f_status.Width = w * 20 / 100;
            f_wydruk.Width = w - f_numer.Width - f_ilosc.Width - f_status.Width;
        }

        private void Dotkniecie(object sender, EventArgs e)
        {
            if (Dotknieto != null) Dotknieto(this, EventArgs.Empty);
        }

        private void f_dodaj_Click(object sender, EventArgs e)
        {
            Dotkniecie(sender, e);
            // The checks are repeated here because the task may have changed since the button was
            // enabled.
            if (przydzial == null || przydzial.NormaProdukcji == null) return;
            if (ZatrzymajBlokowanie != null) ZatrzymajBlokowanie(this, EventArgs.Empty);
            bool dodano = false;
            try
            {
                using (F_DodajPaleteWyjscia f = new F_DodajPaleteWyjscia())
                {
                    // Counts as added only when the window returned OK and also produced a pallet.
                    dodano = f.PopUp(stacja, pracownik, stanowisko, przydzial, przydzial.NormaProdukcji) == DialogResult.OK && f.ResultPaleta != null;
                    // The Contains check keeps a single entry per pallet, even if the pallet is
                    // already in the task's list.
                    if (dodano && !przydzial.Palety.Contains(f.ResultPaleta))
                        przydzial.Palety.Add(f.ResultPaleta);
                }
                PokazPrzydzial(stanowisko, przydzial, stacja, pracownik);
            }
            finally
            {
                if (WznowBlokowanie != null) WznowBlokowanie(this, EventArgs.Empty);
            }
            // Raised after WznowBlokowanie, and only when a pallet was actually saved.
            if (dodano && DodanoPaleteWyjscia != null) DodanoPaleteWyjscia(this, EventArgs.Empty);
        }

        private void f_palety_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Dotkniecie(sender, e);
            // A header cell has row index -1 and is ignored.
            if (e.RowIndex < 0 || przydzial == null) return;
            Paleta p = f_palety.Rows[e.RowIndex].Tag as Paleta;
            if (p == null) return;
            if (ZatrzymajBlokowanie != null) ZatrzymajBlokowanie(this, EventArgs.Empty);
            try
            {
                using (F_DodajPaleteWyjscia f = new F_DodajPaleteWyjscia())
                    f.PopUp(stacja, pracownik, stanowisko, przydzial, p);
                PokazPrzydzial(stanowisko, przydzial, stacja, pracownik);
            }
            finally
            {
                if (WznowBlokowanie != null) WznowBlokowanie(this, EventArgs.Empty);
            }
        }

        private GroupBox f_grupa;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView f_palety;
        private DataGridViewTextBoxColumn f_numer;
        private DataGridViewTextBoxColumn f_ilosc;
        private DataGridViewTextBoxColumn f_status;
        private DataGridViewTextBoxColumn f_wydruk;
        private Button f_dodaj;
        private Label f_suma;

        /// <summary>
        /// The grid fills the left cell, the add button takes a fixed 160-pixel column beside it,
        /// and the total sits in a 30-pixel row below.
        /// </summary>
        private void InitializeComponent()
        {
            this.f_grupa = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.f_palety = new DataGridView();
            this.f_numer = new DataGridViewTextBoxColumn();
            this.f_ilosc = new DataGridViewTextBoxColumn();
            this.f_status = new DataGridViewTextBoxColumn();
            this.f_wydruk = new DataGridViewTextBoxColumn();
            this.f_dodaj = new Button();
            this.f_suma = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.f_palety)).BeginInit();
            this.f_grupa.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.f_grupa.Dock = DockStyle.Fill;
            this.f_grupa.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            this.f_grupa.Controls.Add(this.tableLayoutPanel1);
            this.f_grupa.Name = "f_grupa";

            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Controls.Add(this.f_palety, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_dodaj, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_suma, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            this.f_numer.HeaderText = "Numer";
            this.f_numer.Name = "f_numer";
            this.f_ilosc.HeaderText = "Ilość";
            this.f_ilosc.Name = "f_ilosc";
            this.f_status.HeaderText = "Status";
            this.f_status.Name = "f_status";
            this.f_wydruk.HeaderText = "Wydrukowana";
            this.f_wydruk.Name = "f_wydruk";
            this.f_palety.AllowUserToAddRows = false;
            this.f_palety.AllowUserToDeleteRows = false;
            this.f_palety.ReadOnly = true;
            this.f_palety.RowHeadersVisible = false;
            this.f_palety.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.f_palety.Font = new Font("Tahoma", 12F);
            this.f_palety.RowTemplate.Height = 36;
            this.f_palety.Columns.AddRange(new DataGridViewColumn[] { this.f_numer, this.f_ilosc, this.f_status, this.f_wydruk });
            this.f_palety.Dock = DockStyle.Fill;
            this.f_palety.Name = "f_palety";
            this.f_palety.CellDoubleClick += new DataGridViewCellEventHandler(this.f_palety_CellDoubleClick);
            this.f_palety.Click += new EventHandler(this.Dotkniecie);

            this.f_dodaj.Dock = DockStyle.Fill;
            this.f_dodaj.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.f_dodaj.Text = "dodaj";
            this.f_dodaj.Name = "f_dodaj";
            this.f_dodaj.Click += new EventHandler(this.f_dodaj_Click);

            this.f_suma.Dock = DockStyle.Fill;
            this.f_suma.Font = new Font("Tahoma", 11F);
            this.f_suma.Name = "f_suma";

            this.Controls.Add(this.f_grupa);
            this.Name = "C_SRpalety";
            this.Size = new Size(600, 250);
            ((System.ComponentModel.ISupportInitialize)(this.f_palety)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.f_grupa.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
