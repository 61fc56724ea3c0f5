using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace adKontrolki.Layout
{
    public partial class adPoleCheckBoxCombo : UserControl
    {
        /// <summary>
        /// Zdarzenie zachodzące w momencie wciśnięcia na polu z tekstem.
        /// </summary>
        public event EventHandler ContentClick;

        /// <summary>
        /// Zdarzenie zmiany wartości w kontrolce.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Zwraca obiekt ComboBox z kontrolki.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public adList ValueControl
        {
            get { return adList1; }
        }
        /// <summary>
        /// Zwraca obiekt z polem tekstowym.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adText2 ValueDisabledControl
        {
            get { return adPoleTekst1; }

        }
        /// <summary>
        /// Zwraca obiekt Label z kontrolki.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adCaption CaptionControl
        {
            get { return adPoleOpis1; }
        }

        /// <summary>
        /// Właściwość Caption - tekst wyświetlany w kontrolce jako etykieta, podpowiadający użytkownikowi co ma wpisać/wybrać.
        /// </summary>
        public String Caption
        {
            get
            {
                return adPoleOpis1.Text;
            }
            set
            {
                adPoleOpis1.Text = value;
            }
        }

        /// <summary>
        /// Właściwość Value - wartość wybrana w kontrolce.
        /// </summary>
        public Boolean Value
        {
            get
            {
                // Only index 1 reads as true, so index 0 and no selection (-1) both read as false.
                return (adList1.SelectedIndex == 1);
            }
            set
            {
                adList1.SelectedIndex = (value == false) ? (0) : (1);
            }
        }

        private float captionWidth;
        /// <summary>
        /// Właściwość kolumny 1, decydująca o odległości pierwszego pola kombo od lewej krawędzi kontrolki adPoleCheckBoxCombo
        /// </summary>
        public float CaptionWidth
        {
            get
            {
                return captionWidth;
            }
            set
            {
                captionWidth = value;
                // This reads ReadOnly so that CaptionWidth and ReadOnly give the same width in
                // either order. For example, CaptionWidth 150 gives 149 in read-only mode and 150
                // otherwise.
                if (ReadOnly)
                    tableLayoutPanel1.ColumnStyles[0].Width = captionWidth - 1;
                else
                    tableLayoutPanel1.ColumnStyles[0].Width = captionWidth;
            }
        }

        /// <summary>
        /// Właściwość ReadOnly - decydująca czy kontrolka będzie blokowana przed wpisywaniem/przyjmowaniem nowej wartości.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return !adList1.Enabled;
            }
            set
            {
                adList1.Enabled = !value;
                if (value)
                {
                    tableLayoutPanel1.ColumnStyles[0].Width = captionWidth - 1;
                    // Read-only mode collapses the list column to 0 and gives the text column the
                    // whole percent share. The else branch swaps the two.
                    tableLayoutPanel1.ColumnStyles[1].SizeType = SizeType.Absolute;
                    tableLayoutPanel1.ColumnStyles[1].Width = 0;
                    tableLayoutPanel1.ColumnStyles[2].SizeType = SizeType.Percent;
                    tableLayoutPanel1.ColumnStyles[2].Width = 100;
                    adList1.Visible = false;
                    adPoleTekst1.Visible = true;
                }
                else
                {
                    tableLayoutPanel1.ColumnStyles[0].Width = captionWidth;
                    tableLayoutPanel1.ColumnStyles[2].SizeType = SizeType.Absolute;
                    tableLayoutPanel1.ColumnStyles[2].Width = 0;
                    tableLayoutPanel1.ColumnStyles[1].SizeType = SizeType.Percent;
                    tableLayoutPanel1.ColumnStyles[1].Width = 100;
                    adList1.Visible = true;
                    adPoleTekst1.Visible = false;
                }

                this.Refresh();
            }
        }

        /// <summary>
        /// Właściwość Error - decyduje czy pole zawiera prawidłową informację czy nie. W przypadku wystąpienia błędu etykieta zmienia kolor na czerwony, a kontrolka na żółty. Przypisaniu false do Error powoduje przywrócenie koloru czarnego etykiety i białego kontrolki.
        /// </summary>
        public bool Error
        {
            get
            {
                return adList1.Error;
            }
            set
            {
                // The list holds the error state, and the getter reads it back from there.
                adList1.Error = value;
                if (value)
                    adPoleOpis1.ForeColor = Color.Red;
                else
                {
                    adPoleOpis1.ForeColor = Color.Black;
                }
                this.Refresh();
            }
        }

        private string trueText;
        /// <summary>
        /// Właściwość przechowująca tekst wyświetlany, gdy kontrolka zawiera wartość Prawda.
        /// </summary>
        public string TrueText
        {
            get
            {
                return trueText;
            }
            set
            {
                trueText = value;
                // The read-only text takes the new caption only on the next selection change.
                adList1.Items[1] = value;
            }
        }
        
        private string falseText;
        /// <summary>
        /// Właściwość przechowująca tekst wyświetlany, gdy kontrolka zawiera wartość Fałsz.
        /// </summary>
        public string FalseText
        {
            get
            {
                return falseText;
            }
            set
            {
                falseText = value;
                adList1.Items[0] = value;
            }
        }

        bool oddRow = false;
        /// <summary>
        /// Właściwość określa czy background jest bardziej szary, czy mniej. Ułatwia to obsługę szarego pasa w gridzie.
        /// </summary>
        public bool OddRow
        {
            get
            {
                return oddRow;
            }
            set
            {
                oddRow = value;
                if (value)
                {
                    // Only the panel and caption backgrounds change: 235 for odd rows and 245 for
                    // even rows. The editors keep their own colors.
                    tableLayoutPanel1.BackColor = Color.FromArgb(235, 235, 235);
                    adPoleOpis1.BackColor = Color.FromArgb(235, 235, 235);
                }
                else
                {
                    tableLayoutPanel1.BackColor = Color.FromArgb(245, 245, 245);
                    adPoleOpis1.BackColor = Color.FromArgb(245, 245, 245);
                }
            }
        }
        
        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        public adPoleCheckBoxCombo()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true); // by eliminować mruganie
            InitializeComponent();
            // The list stays disabled while its two items are added and the first is selected, so
            // the selection handler raises no ValueChanged during construction. TrueText and
            // FalseText write to Items[0] and Items[1], so they depend on these two items
            // existing.
            adList1.Enabled = false;
            adList1.Items.Add("(nie)");
            adList1.Items.Add("(tak)");
            adList1.SelectedIndex = 0;
            adList1.Enabled = true;
            this.Margin = new Padding(0, 0, 0, 0);
            // This sets the editable column layout. Because captionWidth is still 0 here, the
            // caption column width from then on comes only from CaptionWidth.
            this.ReadOnly = false;
        }

        private void adText1_Click(object sender, EventArgs e)
        {
            if (ContentClick != null) {
                ContentClick(sender, e);
            }
        }

        private void adList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ValueChanged fires only while the list is enabled, so setting Value in read-only
            // mode raises no event, but the text below is still updated.
            if (adList1.Enabled && ValueChanged != null){
                ValueChanged(sender, e);
            }
            // Index 0 shows FalseText and any other index shows TrueText. The text comes from the
            // trueText and falseText fields, not from the list items.
            adPoleTekst1.Text = (adList1.SelectedIndex == 0) ? (FalseText) : (TrueText);
        }
    }
}
