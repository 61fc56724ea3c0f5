// The touch row for a yes/no custom field, as C_PolaWlasne uses it; laid
// out like C_PoleLiczba.
using adBazaProdukcja.Encje;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza.PolaWlasneDotykowe
{
    public partial class C_PoleHaczyk : UserControl
    {
        private PoleWlasne pole;
        /// <summary>
        /// True while Value is being set from code, so only the worker's own toggles raise
        /// ZmianaWartosci.
        /// </summary>
        private bool ustawiam = false;
        public event EventHandler ZmianaWartosci;

        public PoleWlasne Pole
        {
            get { return pole; }
            set
            {
                pole = value;
                f_nazwa.Text = value.Nazwa + "-" + value.Opis + ":";
            }
        }

        public bool Value
        {
            get { return f_haczyk.Checked; }
            set
            {
                ustawiam = true;
                f_haczyk.Checked = value;
                // CheckedChanged does not fire when the new value equals the current state, so the
                // caption is also set here.
                f_haczyk.Text = value ? "TAK" : "NIE";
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

        public C_PoleHaczyk()
        {
            InitializeComponent();
        }

        public void Zablokuj()
        {
            // Only the toggle is disabled; the label and caption stay as they are.
            f_haczyk.Enabled = false;
        }

        private void f_haczyk_CheckedChanged(object sender, EventArgs e)
        {
            // The caption follows every change, whether from code or from a touch, but the event
            // is raised only for touches.
            f_haczyk.Text = f_haczyk.Checked ? "TAK" : "NIE";
            if (!ustawiam && ZmianaWartosci != null)
                ZmianaWartosci(this, e);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private Label f_nazwa;
        private CheckBox f_haczyk;

        /// <summary>
        /// The check box uses button appearance, so the whole right 60% is one TAK/NIE toggle,
        /// which starts as NIE.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.f_nazwa = new Label();
            this.f_haczyk = new CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.f_nazwa, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_haczyk, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            this.f_nazwa.Dock = DockStyle.Fill;
            this.f_nazwa.Font = new Font("Tahoma", 12F);
            this.f_nazwa.TextAlign = ContentAlignment.MiddleLeft;
            this.f_nazwa.Name = "f_nazwa";

            this.f_haczyk.Appearance = Appearance.Button;
            this.f_haczyk.Dock = DockStyle.Fill;
            this.f_haczyk.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            this.f_haczyk.TextAlign = ContentAlignment.MiddleCenter;
            this.f_haczyk.Text = "NIE";
            this.f_haczyk.Name = "f_haczyk";
            this.f_haczyk.CheckedChanged += new EventHandler(this.f_haczyk_CheckedChanged);

            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "C_PoleHaczyk";
            this.Size = new Size(600, 57);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
