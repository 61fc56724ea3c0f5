/*
 * Builds a one-row form field inside a TableLayoutPanel, with a caption in a fixed-width first
 * column, an adList in the second and a hidden adText2 in the third. The adText2 holds the shared
 * value: each list selection copies the item's text into it, and Value reads and writes it.
 * ReadOnly swaps which of the two value controls takes the row's width. Error and OddRow restyle
 * the children together, so the whole row changes look at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace adKontrolki.Layout
{
    /// <summary>
    /// Pole formularza z opisem i listą wyboru (adList). W trybie tylko do odczytu lista jest
    /// ukryta, a wartość pokazuje pole tekstowe ValueDisabledControl.
    /// </summary>
    public class adPoleList : UserControl
    {
        private TableLayoutPanel tableLayoutPanel1;
        private adCaption adCaption1;
        private adList adList1;
        private adText2 adText21;
        /// <summary>
        /// Backing field for OddRow. Its false colour (245,245,245) is the same as the WhiteSmoke
        /// the panel starts with.
        /// </summary>
        private bool oddRow = false;
        /// <summary>
        /// Backing field for ReadOnly. The column widths set in the constructor match its false
        /// state.
        /// </summary>
        private bool readOnly = false;

        public adPoleList()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            adCaption1 = new adCaption();
            adList1 = new adList();
            adText21 = new adText2();
            ((System.ComponentModel.ISupportInitialize)(adText21.Properties)).BeginInit();
            // Layout of the panel and of the field is suspended until all children and column
            // styles are in place, then resumed once at the end.
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            tableLayoutPanel1.ColumnCount = 3;
            // Column 0 holds the caption at 150 pixels; CaptionWidth changes this width.
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            // Column 1, the list, takes all remaining width while the text column stays 0 wide;
            // ReadOnly swaps these two shares.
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
            adList1.Dock = DockStyle.Fill;
            adList1.Margin = new Padding(1);
            adList1.Name = "adList1";
            adList1.SelectedIndexChanged += adList1_SelectedIndexChanged;
            adText21.Dock = DockStyle.Fill;
            adText21.Margin = new Padding(1);
            adText21.Name = "adText21";
            adText21.Properties.AutoHeight = false;
            // Stays hidden until ReadOnly is set to true.
            adText21.Visible = false;
            tableLayoutPanel1.Controls.Add(adCaption1, 0, 0);
            tableLayoutPanel1.Controls.Add(adList1, 1, 0);
            tableLayoutPanel1.Controls.Add(adText21, 2, 0);
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(0);
            Size = new Size(322, 25);
            ((System.ComponentModel.ISupportInitialize)(adText21.Properties)).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Kontrolka opisu.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adCaption CaptionControl
        {
            get { return adCaption1; }
        }

        /// <summary>
        /// Lista wyboru.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adList ValueControl
        {
            get { return adList1; }
        }

        /// <summary>
        /// Pole tekstowe pokazywane zamiast listy w trybie tylko do odczytu.
        /// </summary>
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
            // Column 0 is Absolute, so the width is in pixels, 150 by default.
            get { return tableLayoutPanel1.ColumnStyles[0].Width; }
            set { tableLayoutPanel1.ColumnStyles[0].Width = value; }
        }

        /// <summary>
        /// Tekst wartości: tekst wybranej pozycji listy lub tekst nadany wprost (np. w trybie tylko
        /// do odczytu).
        /// </summary>
        public string Value
        {
            get { return adText21.Text; }
            // Null is stored as an empty string. Only the text box changes; the list's selection
            // stays as it is.
            set { adText21.Text = value ?? ""; }
        }

        /// <summary>
        /// Tylko do odczytu: lista jest chowana, a wartość pokazuje pole tekstowe.
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                // With true, column 1 gets 0% and column 2 gets 100%, so the text box fills the
                // space beside the caption. False gives the list its 100% back.
                tableLayoutPanel1.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, value ? 0F : 100F);
                tableLayoutPanel1.ColumnStyles[2] = new ColumnStyle(SizeType.Percent, value ? 100F : 0F);
                adList1.Visible = !value;
                adText21.Visible = value;
                // Light grey (245,245,245) marks the read-only text; otherwise white.
                adText21.BackColor = value ? Color.FromArgb(245, 245, 245) : Color.White;
                Refresh();
            }
        }

        public bool Error
        {
            get { return adList1.Error; }
            set
            {
                // Both value controls get the flag so the error shows whichever one is visible;
                // the caption text turns red as well.
                adList1.Error = value;
                adText21.Error = value;
                adCaption1.ForeColor = value ? Color.Red : Color.Black;
                // The list is refreshed on its own before the whole field repaints.
                adList1.Refresh();
                Refresh();
            }
        }

        public bool OddRow
        {
            get { return oddRow; }
            set
            {
                oddRow = value;
                // Odd rows use (235,235,235) and even rows (245,245,245). Only the panel and
                // caption are recoloured, not the value controls.
                Color kolor = value ? Color.FromArgb(235, 235, 235) : Color.FromArgb(245, 245, 245);
                tableLayoutPanel1.BackColor = kolor;
                adCaption1.BackColor = kolor;
            }
        }

        /// <summary>
        /// Keeps the text box in step with the list, so Value and the read-only view both show the
        /// chosen item's text.
        /// </summary>
        private void adList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection (SelectedItem null) gives an empty string; otherwise the item's
            // ToString text.
            adText21.Text = adList1.SelectedItem == null ? "" : adList1.SelectedItem.ToString();
        }
    }
}
