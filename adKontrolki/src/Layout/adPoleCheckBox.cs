/*
 * Builds a captioned checkbox row: an adCaption in a fixed-width left cell and an adCheckBox
 * filling the right cell of the designer-built table. The properties pass through to the two child
 * controls, and ReadOnly, Error and OddRow also recolour them. When Error is cleared, it reapplies
 * the same grey or black choice that ReadOnly makes, so the two agree whichever is set last. The
 * checkbox label follows the checked state: CheckedChanged, TrueText and FalseText each pick
 * trueText or falseText, so the label updates whichever of them changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using adWspolne;

namespace adKontrolki.Layout
{
    public partial class adPoleCheckBox : System.Windows.Forms.UserControl
    {
        #region deklaracje
        /// <summary>
        /// Both texts start null, and the label switches to them only once a setter or
        /// CheckedChanged runs.
        /// </summary>
        private string trueText;
        private string falseText;
        /// <summary>
        /// Keeps the last OddRow value, so the getter returns it instead of reading colours back.
        /// </summary>
        private bool oddRow = false;
        #endregion

        public adPoleCheckBox()
        {
            // Double buffering is requested before the children are built, and Margin is zeroed
            // afterwards so stacked rows touch.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            this.Margin = new Padding(0, 0, 0, 0);
        }



        /// <summary>
        /// Dostęp do kontrolki z wartością
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adCheckBox ValueControl
        {
            get { return adCheckBox1; }
        }

        /// <summary>
        /// Opis pola
        /// </summary>
        public string Caption
        {
            get { return adCaption1.Text; }
            set { adCaption1.Text = value; }
        }

        /// <summary>
        /// Wartość pola
        /// </summary>
        public bool Value
        {
            get { return adCheckBox1.Checked; }
            set { adCheckBox1.Checked = value; }
        }

        /// <summary>
        /// Szerokość obramowania opisu
        /// </summary>
        public float CaptionWidth
        {
            // Column 0 is created as SizeType.Absolute 150, so this is a pixel width; column 1 is
            // 100 percent and takes the rest, e.g. 322 - 150 = 172 pixels before padding at the
            // default size.
            get { return tableLayoutPanel1.ColumnStyles[0].Width; }
            set { tableLayoutPanel1.ColumnStyles[0].Width = value; }
        }

        /// <summary>
        /// Tylko do odczytu
        /// </summary>
        public bool ReadOnly
        {
            get { return adCheckBox1.Properties.ReadOnly; }
            set
            {
                adCheckBox1.Properties.ReadOnly = value;
                if (value)
                {
                    // Dark grey (64,64,64) marks read-only text, and Error's reset branch picks
                    // between the same two colours.
                    adCheckBox1.ForeColor = Color.FromArgb(64, 64, 64);
                }
                else
                {
                    adCheckBox1.ForeColor = Color.Black;
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Czy kontrolka ma status błędu
        /// </summary>
        public bool Error
        {
            get { return adCheckBox1.Error; }
            set
            {
                adCheckBox1.Error = value;
                // Only the caption turns red; the checkbox text colour stays as it is until the
                // flag is cleared.
                if (value)
                    adCaption1.ForeColor = Color.Red;
                else
                {
                    if (adCheckBox1.Properties.ReadOnly)
                        adCheckBox1.ForeColor = Color.FromArgb(64, 64, 64);
                    else
                        adCheckBox1.ForeColor = Color.Black;
                    adCaption1.ForeColor = Color.Black;
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Tekst wyświetlany gdy checkBox zaznaczony
        /// </summary>
        public string TrueText
        {
            get { return trueText; }
            set { trueText=value;
            // The label is recomputed at once, so a new text shows without toggling the box.
            if (adCheckBox1.Checked)
                adCheckBox1.Text = trueText;
            else
                adCheckBox1.Text = falseText;
            }
        }

        /// <summary>
        /// Tekst wyświetlany gdy checkBox nie jest zaznacozny
        /// </summary>
        public string FalseText
        {
            get { return falseText; }
            set { falseText = value;
            if (adCheckBox1.Checked)
                adCheckBox1.Text = trueText;
            else
                adCheckBox1.Text = falseText;
            }
        }

        /// <summary>
        /// Czy parzysty lub nieparzysty wiersz
        /// </summary>
        public bool OddRow
        {
            get { return oddRow; }
            set { oddRow = value;
            if (value)
            {
                // Odd rows get grey 235 and even rows grey 245, which equals the designer's
                // WhiteSmoke, so alternating rows differ.
                tableLayoutPanel1.BackColor = Color.FromArgb(235, 235, 235);
                adCaption1.BackColor = Color.FromArgb(235, 235, 235);
            }
            else
            {
                tableLayoutPanel1.BackColor = Color.FromArgb(245, 245, 245);
                adCaption1.BackColor = Color.FromArgb(245, 245, 245);
            }
            }
        }

        /// <summary>
        /// Zdarzenie przy kliknięciu na zawartości kontrolki
        /// </summary>
        public event EventHandler ContentClick;
        private void adText1_Click(object sender, EventArgs e)
        {
            if (ContentClick != null)
            {
                ContentClick(sender, e);
            }
        }

        private void adCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every checked change, wired in InitializeComponent, and keeps the label in
            // step with the state.
            if (adCheckBox1.Checked)
                adCheckBox1.Text = trueText;
            else
                adCheckBox1.Text = falseText;
        }
    }
}
