// The touch row for a date custom field, as C_PolaWlasne uses it; laid
// out like C_PoleLiczba. DateTime.MinValue (what C_PolaWlasne writes for an empty calculated
// date) shows as an empty field.
using adBazaProdukcja.Encje;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza.PolaWlasneDotykowe
{
    public partial class C_PoleData : UserControl
    {
        private PoleWlasne pole;
        /// <summary>
        /// True while Value is being set from code, so ZmianaWartosci reports only the worker's own
        /// changes.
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
                // A calculated date is shown read-only, with no clear button.
                if (value.Rodzaj == RodzajPola.WynikSQL_Data)
                {
                    f_data.Enabled = false;
                    f_przycisk.Visible = false;
                }
            }
        }

        public DateTime? Value
        {
            // An unchecked picker means no date, whatever date it still displays.
            get { return f_data.Checked ? f_data.Value : (DateTime?)null; }
            set
            {
                ustawiam = true;
                // DateTimePicker accepts no date before 1753, so DateTime.MinValue is shown as
                // empty instead of being assigned to the picker.
                if (value == null || value.Value == DateTime.MinValue)
                    f_data.Checked = false;
                else
                {
                    f_data.Value = value.Value;
                    f_data.Checked = true;
                }
                ustawiam = false;
            }
        }

        public bool OddRow
        {
            set
            {
                // Only true changes the colours; false leaves them as they are.
                if (value == true)
                {
                    BackColor = Color.FromArgb(195, 195, 195);
                    tableLayoutPanel1.BackColor = Color.FromArgb(195, 195, 195);
                    f_nazwa.BackColor = Color.FromArgb(195, 195, 195);
                }
            }
        }

        public C_PoleData()
        {
            InitializeComponent();
            // The row starts empty until Value is set.
            f_data.Checked = false;
        }

        public void Zablokuj()
        {
            f_data.Enabled = false;
            f_przycisk.Enabled = false;
        }

        private void f_data_ValueChanged(object sender, EventArgs e)
        {
            if (!ustawiam && ZmianaWartosci != null)
                ZmianaWartosci(this, e);
        }

        private void f_przycisk_Click(object sender, EventArgs e)
        {
            // The Value setter suppresses the event through ustawiam, so clearing raises it here,
            // once and explicitly.
            Value = null;
            if (ZmianaWartosci != null)
                ZmianaWartosci(this, e);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private Label f_nazwa;
        private DateTimePicker f_data;
        private Button f_przycisk;

        /// <summary>
        /// Columns are 40% label, 60% picker and 110 px clear button; the picker's check box is
        /// what makes an empty date possible.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.f_nazwa = new Label();
            this.f_data = new DateTimePicker();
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
            this.tableLayoutPanel1.Controls.Add(this.f_data, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_przycisk, 2, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            this.f_nazwa.Dock = DockStyle.Fill;
            this.f_nazwa.Font = new Font("Tahoma", 12F);
            this.f_nazwa.TextAlign = ContentAlignment.MiddleLeft;
            this.f_nazwa.Name = "f_nazwa";

            this.f_data.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.f_data.Font = new Font("Tahoma", 16F);
            this.f_data.Format = DateTimePickerFormat.Short;
            this.f_data.ShowCheckBox = true;
            this.f_data.Name = "f_data";
            this.f_data.ValueChanged += new EventHandler(this.f_data_ValueChanged);

            this.f_przycisk.Dock = DockStyle.Fill;
            this.f_przycisk.Font = new Font("Tahoma", 10F);
            this.f_przycisk.Text = "(wyczyść)";
            this.f_przycisk.Name = "f_przycisk";
            this.f_przycisk.Click += new EventHandler(this.f_przycisk_Click);

            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "C_PoleData";
            this.Size = new Size(600, 57);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
