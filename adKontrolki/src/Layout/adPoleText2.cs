/*
 * Builds a captioned text row: an adCaption in a fixed-width left cell and an adText2 editor
 * filling the right, which the designer creates read-only. Value reads and writes the editor text
 * and treats text equal to the placeholder prompt (TextBack) as empty. Value, the constructor and
 * the TextChanged handler each set an italic font for empty text and a regular one otherwise.
 * ReadOnly and LinkMode share one cursor rule, set on both the editor and its MaskBox: LinkMode
 * gives a hand, otherwise read-only gets an arrow and editable an I-beam. With TylkoCyfry on,
 * TextChanged strips every non-digit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using adWspolne;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace adKontrolki.Layout
{
    public partial class adPoleText2 : System.Windows.Forms.UserControl
    {

        #region deklaracje

        private bool oddRow = false;
        /// <summary>
        /// When true, TextChanged keeps only the digits 0-9.
        /// </summary>
        private bool tylkoCyfry = false;
        #endregion

        public adPoleText2()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            this.Margin = new Padding(0, 0, 0, 0);

            // Matches the font to the starting text, using the same empty/non-empty rule as Value
            // and TextChanged.
            if (adText21.Text.Length == 0)
                adText21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            else
                adText21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);

        }
        /// <summary>
        /// Dostęp do kontrolki z wartością
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adText2 ValueControl
        {
            get { return adText21; }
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
        public string Value
        {
            get
            {
                // The comparison runs only when a prompt is set. With TextBack "abc" and the
                // editor showing "abc", Value returns "", so the prompt never leaks out as data; a
                // real value equal to the prompt also reads as empty.
                if (adText21.Properties.NullValuePrompt.Length > 0)
                {
                    if (adText21.Text == adText21.Properties.NullValuePrompt) return ""; else return adText21.Text;
                }
                else return adText21.Text;
            }

            set
            {
                adText21.Text = value;
                // Applies the empty/non-empty font rule and refreshes straight away, so the look
                // is right as soon as Value is assigned.
                if (adText21.Text.Length == 0)
                    adText21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
                else
                    adText21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
                adText21.Refresh();
            }
        }

        /// <summary>
        /// Szerokość obramowania opisu
        /// </summary>
        public float CaptionWidth
        {
            get { return tableLayoutPanel1.ColumnStyles[0].Width; }
            set { tableLayoutPanel1.ColumnStyles[0].Width = value; }
        }

        /// <summary>
        /// Tylko do odczytu
        /// </summary>
        public bool ReadOnly
        {
            get { return adText21.Properties.ReadOnly; }
            set
            {
                adText21.Properties.ReadOnly = value;
                if (value)
                {
                    // Read-only means grey 64 text on grey 245, which matches the even-row
                    // background.
                    adText21.ForeColor = Color.FromArgb(64, 64, 64);
                    adText21.BackColor = Color.FromArgb(245, 245, 245);
                    // LinkMode keeps the hand cursor in both branches, and MaskBox gets the same
                    // cursor so it also shows over the text area.
                    if (adText21.LinkMode)
                    {
                        adText21.Cursor = System.Windows.Forms.Cursors.Hand;
                        adText21.MaskBox.Cursor = System.Windows.Forms.Cursors.Hand;
                    }
                    else
                    {
                        adText21.Cursor = System.Windows.Forms.Cursors.Arrow;
                        adText21.MaskBox.Cursor = System.Windows.Forms.Cursors.Arrow;
                    }
                    // The placeholder prompt for an empty value is shown only while the field is
                    // editable.
                    adText21.Properties.NullValuePromptShowForEmptyValue = false;
                }
                else
                {
                    adText21.ForeColor = Color.Black;
                    adText21.BackColor = Color.White;
                    if (adText21.LinkMode)
                    {
                        adText21.Cursor = System.Windows.Forms.Cursors.Hand;
                        adText21.MaskBox.Cursor = System.Windows.Forms.Cursors.Hand;
                    }
                    else
                    {
                        adText21.Cursor = System.Windows.Forms.Cursors.IBeam;
                        adText21.MaskBox.Cursor = System.Windows.Forms.Cursors.IBeam;
                    }
                    adText21.Properties.NullValuePromptShowForEmptyValue = true;
                
                }
                // Repaints at once so the new colours and cursor show without waiting for another
                // invalidation.
                this.Refresh();
            }
        }

        /// <summary>
        /// Zdarzenie przy kliknięciu na zawartości kontrolki
        /// </summary>
        public event EventHandler ContentClick;
        /// <summary>
        /// Forwards clicks on the editor, wired in InitializeComponent, to ContentClick subscribers
        /// with the editor as sender.
        /// </summary>
        private void adText1_Click(object sender, EventArgs e)
        {
            if (ContentClick != null)
            {
                ContentClick(sender, e);
            }
        }

        /// <summary>
        /// Czy kontrolka ma status błędu
        /// </summary>
        public bool Error
        {
            get { return adText21.Error; }
            set { adText21.Error = value;
            // Only the caption turns red. Clearing the flag restores the editor colour by the same
            // read-only rule as ReadOnly and sets the caption back to black.
            if (value)
                adCaption1.ForeColor = Color.Red;
            else
            {
                if (adText21.Properties.ReadOnly)
                    adText21.ForeColor = Color.FromArgb(64, 64, 64);
                else
                    adText21.ForeColor = Color.Black;
                adCaption1.ForeColor = Color.Black;
            }
                this.Refresh();
            }
        }

        private void adText1_MouseEnter(object sender, EventArgs e)
        {
            // Hover styling applies only in LinkMode: entering gives underlined DeepSkyBlue text,
            // and leaving gives a regular font in black.
            if (adText21.LinkMode)
            {
                // The Font(Font, FontStyle) constructor replaces the whole style, so an italic
                // empty-text font becomes underline only.
                this.adText21.Font = new System.Drawing.Font(this.adText21.Font, System.Drawing.FontStyle.Underline);
                this.adText21.ForeColor = Color.DeepSkyBlue;
            }
        }

        private void adText1_MouseLeave(object sender, EventArgs e)
        {
            if (adText21.LinkMode)
            {
                this.adText21.Font = new System.Drawing.Font(this.adText21.Font, System.Drawing.FontStyle.Regular);
                this.adText21.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Tekst wyświetlany, gdy wartość tekstu jest pusta
        /// </summary>
        public string TextBack
        {
            get { return adText21.Properties.NullValuePrompt; }
            // This is the prompt text that the Value getter compares against.
            set {adText21.Properties.NullValuePrompt = value; }
        }

        private void adText1_TextChanged(object sender, EventArgs e)
        {
            if (tylkoCyfry)
            {
                // Example: " 12a3 " is trimmed to "12a3", and only 1, 2 and 3 are kept, giving
                // "123"; text with no digits gives "".
                string nowy = "";
                string wartosc = adText21.Text.Trim();
                for (int i = 0; i < wartosc.Length; i++)
                {
                    char c = wartosc[i];
                    if (new[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0' }.Contains(c)) nowy += c.ToString();
                }
                // If this assignment re-enters the handler, the second pass finds the text already
                // digits-only, and the comparison stops any further reassignment.
                if (adText21.Text != nowy) adText21.Text = nowy;
            }
            // Runs after filtering, so text that filtering emptied also gets the italic font.
            if (adText21.Text.Length == 0)
                adText21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            else
                adText21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            
        }

        /// <summary>
        /// Określa czy kontrolka powinna reagować po kliknięciu. Jeżeli wartość ustawiono na true kursor będzie zmieniony na strzałkę z ręką. Kurosr ma wpływ na
        /// wygląd kontrolki, dlatego jeżeli kontrolka nie nadaje się już do użytku interaktywnego należy ustawić go na false.
        /// </summary>
        public bool LinkMode
        {
            get { return adText21.LinkMode; }
            set { adText21.LinkMode = value;
            // Uses the same cursor choice as ReadOnly, so the result is the same whichever
            // property is set first.
            if (value)
            {
                adText21.Cursor = System.Windows.Forms.Cursors.Hand;
                adText21.MaskBox.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else
            {
                if (adText21.Properties.ReadOnly)
                {
                    adText21.Cursor = System.Windows.Forms.Cursors.Arrow;
                   adText21.MaskBox.Cursor = System.Windows.Forms.Cursors.Arrow;
                }
                else
                {
                    adText21.Cursor = System.Windows.Forms.Cursors.IBeam;
                    adText21.MaskBox.Cursor = System.Windows.Forms.Cursors.IBeam;
                }
            }
            }
        }

        /// <summary>
        /// Czy parzysty lub nieparzysty wiersz
        /// </summary>
        public bool OddRow
        {
            get { return oddRow; }
            set
            {
                // The flag is stored for the getter, and the colours below use the same 235/245
                // greys as the checkbox row.
                oddRow = value;
                if (value)
                {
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

        public bool TylkoCyfry
        {
            get { return tylkoCyfry; }
            // This is a plain flag: text already present is not filtered until it next changes.
            set { tylkoCyfry = value;}
        }

        private void tableLayoutPanel1_EnabledChanged(object sender, EventArgs e)
        {

        }
    }
}
