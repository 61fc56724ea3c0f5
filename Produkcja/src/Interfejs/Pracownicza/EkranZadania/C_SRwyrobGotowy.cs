// The station panel naming the finished product of the chosen task, as
// C_Pracownik uses it (symbol, name, quantity to make with its unit, and the norm's variant).
using adBazaProdukcja.Encje;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza.EkranZadania
{
    public partial class C_SRwyrobGotowy : UserControl
    {
        public C_SRwyrobGotowy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the product of the task; with no task (or no product) the panel is emptied.
        /// </summary>
        public void PokazWyrob(Stanowisko stanowisko, Przydział przydzial)
        {
            // The product comes from the task's order position; a missing task or position gives
            // null and empties the panel.
            tordeTo.Encje.ITowarERP tw = (przydzial == null || przydzial.PozycjaZlecenia == null) ? null : przydzial.PozycjaZlecenia.TowarGT;
            if (tw == null)
            {
                // All three labels are cleared so the previous task's product does not remain on
                // screen.
                f_symbol.Text = "";
                f_nazwa.Text = "";
                f_ilosc.Text = "";
                return;
            }
            f_symbol.Text = tw.Symbol;
            // The variant name is added in parentheses only when the task has a norm and that
            // norm's variant name is not empty.
            f_nazwa.Text = tw.Nazwa + (przydzial.NormaProdukcji != null && !string.IsNullOrEmpty(przydzial.NormaProdukcji.WariantNazwa) ? " (" + przydzial.NormaProdukcji.WariantNazwa + ")" : "");
            // The quantity is shown with at most three decimal places, followed by the product's
            // unit.
            f_ilosc.Text = string.Format("{0:# ##0.###} {1}", przydzial.Ilosc, tw.Jm);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private Label f_symbol;
        private Label f_nazwa;
        private Label f_ilosc;

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.f_symbol = new Label();
            this.f_nazwa = new Label();
            this.f_ilosc = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.BackColor = Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel1.Controls.Add(this.f_symbol, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_nazwa, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_ilosc, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            this.f_symbol.Dock = DockStyle.Fill;
            this.f_symbol.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.f_symbol.Name = "f_symbol";

            this.f_nazwa.Dock = DockStyle.Fill;
            this.f_nazwa.Font = new Font("Tahoma", 14F);
            this.f_nazwa.Name = "f_nazwa";

            this.f_ilosc.Dock = DockStyle.Fill;
            this.f_ilosc.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            this.f_ilosc.Name = "f_ilosc";

            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "C_SRwyrobGotowy";
            this.Size = new Size(400, 150);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
