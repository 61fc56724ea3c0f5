/*
 * Builds a one-row form field with a caption, an adNumeric editor and a hidden adText2 in a
 * three-column TableLayoutPanel. The adText2 mirrors the number as formatted text: each
 * ValueChanged rewrites it, and so does one explicit call at the end of the constructor. Because
 * of this, turning ReadOnly on shows the current value with no further work. Value reads the
 * number from the editor and clamps what it writes. Error and OddRow restyle the caption, panel
 * and value controls together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace adKontrolki.Layout
{
    /// <summary>
    /// Pole formularza z opisem i liczbą (adNumeric). W trybie tylko do odczytu liczba jest
    /// pokazywana jako tekst w ValueDisabledControl.
    /// </summary>
    public class adPoleNumeric : UserControl
    {
        private TableLayoutPanel tableLayoutPanel1;
        private adCaption adCaption1;
        private adNumeric adNumeric1;
        private adText2 adText21;
        private bool oddRow = false;
        private bool readOnly = false;

        public adPoleNumeric()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            adCaption1 = new adCaption();
            adNumeric1 = new adNumeric();
            adText21 = new adText2();
            ((System.ComponentModel.ISupportInitialize)(adNumeric1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(adText21.Properties)).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0F));
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Padding = new Padding(1);
            tableLayoutPanel1.BackColor = Color.WhiteSmoke;
            adCaption1.AutoSize = true;
            adCaption1.Dock = DockStyle.Fill;
            adCaption1.Margin = new Padding(2, 5, 2, 2);
            adCaption1.Name = "adCaption1";
            adCaption1.Text = "Caption";
            adNumeric1.Dock = DockStyle.Fill;
            adNumeric1.Margin = new Padding(1);
            adNumeric1.Name = "adNumeric1";
            // The range is opened to the full decimal span, so by default no value is clamped
            // until a caller narrows Maximum or Minimum through ValueControl.
            adNumeric1.Maximum = decimal.MaxValue;
            adNumeric1.Minimum = decimal.MinValue;
            // From here on, every change of the number updates the read-only text.
            adNumeric1.ValueChanged += adNumeric1_ValueChanged;
            adText21.Dock = DockStyle.Fill;
            adText21.Margin = new Padding(1);
            adText21.Name = "adText21";
            adText21.Properties.AutoHeight = false;
            adText21.Visible = false;
            tableLayoutPanel1.Controls.Add(adCaption1, 0, 0);
            tableLayoutPanel1.Controls.Add(adNumeric1, 1, 0);
            tableLayoutPanel1.Controls.Add(adText21, 2, 0);
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(0);
            Size = new Size(322, 25);
            ((System.ComponentModel.ISupportInitialize)(adNumeric1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(adText21.Properties)).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            // Fills the text box once with the starting value, so it is correct before any change
            // happens. The handler ignores its arguments, so nulls are passed.
            adNumeric1_ValueChanged(null, null);
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adCaption CaptionControl
        {
            get { return adCaption1; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adNumeric ValueControl
        {
            get { return adNumeric1; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adText2 ValueDisabledControl
        {
            get { return adText21; }
        }

        public string Caption
        {
            get { return adCaption1.Text; }
            set { adCaption1.Text = value; }
        }

        public float CaptionWidth
        {
            get { return tableLayoutPanel1.ColumnStyles[0].Width; }
            // Width of column 0 in pixels, because the constructor made it Absolute; 150 by
            // default.
            set { tableLayoutPanel1.ColumnStyles[0].Width = value; }
        }

        /// <summary>
        /// Wartość pola; wartość spoza Minimum–Maximum jest do nich przycinana.
        /// </summary>
        public decimal Value
        {
            get { return adNumeric1.Value; }
            // Clamps into the editor's range before assigning. With Minimum 0 and Maximum 10, 15
            // becomes 10 and -3 becomes 0.
            set { adNumeric1.Value = Math.Max(adNumeric1.Minimum, Math.Min(adNumeric1.Maximum, value)); }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                // True gives the numeric column 0% and the text column 100%; false turns it back.
                tableLayoutPanel1.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, value ? 0F : 100F);
                tableLayoutPanel1.ColumnStyles[2] = new ColumnStyle(SizeType.Percent, value ? 100F : 0F);
                adNumeric1.Visible = !value;
                adText21.Visible = value;
                // Light grey background for the read-only text; otherwise white.
                adText21.BackColor = value ? Color.FromArgb(245, 245, 245) : Color.White;
                Refresh();
            }
        }

        public bool Error
        {
            get { return adNumeric1.Error; }
            set
            {
                // Both value controls get the flag so the error shows whichever is visible; the
                // caption turns red too.
                adNumeric1.Error = value;
                adText21.Error = value;
                adCaption1.ForeColor = value ? Color.Red : Color.Black;
                Refresh();
            }
        }

        public bool OddRow
        {
            get { return oddRow; }
            set
            {
                oddRow = value;
                // Odd rows (235,235,235), even rows (245,245,245); the even colour matches the
                // panel's initial WhiteSmoke.
                Color kolor = value ? Color.FromArgb(235, 235, 235) : Color.FromArgb(245, 245, 245);
                tableLayoutPanel1.BackColor = kolor;
                adCaption1.BackColor = kolor;
            }
        }

        /// <summary>
        /// Shared by the ValueChanged event and the constructor's priming call.
        /// </summary>
        private void adNumeric1_ValueChanged(object sender, EventArgs e)
        {
            // Uses the standard N format with the editor's DecimalPlaces. With 2 places, 1234.5
            // becomes 1,234.50 in a culture that groups with commas.
            adText21.EditValue = adNumeric1.Value.ToString("N" + adNumeric1.DecimalPlaces);
        }
    }
}
