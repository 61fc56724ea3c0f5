/*
 * Lays out a caption and a DevExpress GridLookUpEdit in one table row. Callers load rows through
 * WstawTabele, or through WstawDane for a single column. This sets the display and value members,
 * copies the rows into a new list used as the data source, and rebuilds the drop-down grid's
 * columns. Value then reads and writes the editor's EditValue, and Items<T> returns the loaded
 * rows. ReadOnly, Error, OddRow and CaptionWidth only change look and layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace adKontrolki.Layout
{
    /// <summary>
    /// Pole formularza z opisem i listą wyboru w postaci tabeli (GridLookUpEdit). Dane i kolumny
    /// nadają WstawDane/WstawTabele; Value to wartość pola ValueMember wybranego wiersza.
    /// </summary>
    public class adPoleGridLookUp : UserControl
    {
        private TableLayoutPanel tableLayoutPanel1;
        private adCaption adCaption1;
        private GridLookUpEdit gridLookUpEdit1;
        private bool oddRow = false;
        /// <summary>
        /// Kept here because nothing in the editor holds it; it only colours the caption.
        /// </summary>
        private bool error = false;

        public adPoleGridLookUp()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            adCaption1 = new adCaption();
            gridLookUpEdit1 = new GridLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(gridLookUpEdit1.Properties)).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            tableLayoutPanel1.ColumnCount = 2;
            // Column 0 holds the caption at a fixed width, which CaptionWidth reads and writes;
            // the editor fills the rest.
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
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
            gridLookUpEdit1.Dock = DockStyle.Fill;
            gridLookUpEdit1.Margin = new Padding(1);
            gridLookUpEdit1.Name = "gridLookUpEdit1";
            // Empty NullText shows a blank box when nothing is selected.
            gridLookUpEdit1.Properties.NullText = "";
            tableLayoutPanel1.Controls.Add(adCaption1, 0, 0);
            tableLayoutPanel1.Controls.Add(gridLookUpEdit1, 1, 0);
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(0);
            Size = new Size(322, 25);
            ((System.ComponentModel.ISupportInitialize)(gridLookUpEdit1.Properties)).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public adCaption CaptionControl
        {
            get { return adCaption1; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GridLookUpEdit ValueControl
        {
            get { return gridLookUpEdit1; }
        }

        public string Caption
        {
            get { return adCaption1.Text; }
            set { adCaption1.Text = value; }
        }

        public float CaptionWidth
        {
            get { return tableLayoutPanel1.ColumnStyles[0].Width; }
            set { tableLayoutPanel1.ColumnStyles[0].Width = value; }
        }

        /// <summary>
        /// Wartość (ValueMember) wybranego wiersza.
        /// </summary>
        public object Value
        {
            get { return gridLookUpEdit1.EditValue; }
            set { gridLookUpEdit1.EditValue = value; }
        }

        public bool ReadOnly
        {
            get { return gridLookUpEdit1.Properties.ReadOnly; }
            set
            {
                gridLookUpEdit1.Properties.ReadOnly = value;
                // Read-only state is shown with a grey background, and the caption is left
                // unchanged.
                gridLookUpEdit1.BackColor = value ? Color.FromArgb(245, 245, 245) : Color.White;
                Refresh();
            }
        }

        public bool Error
        {
            get { return error; }
            set
            {
                error = value;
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
                Color kolor = value ? Color.FromArgb(235, 235, 235) : Color.FromArgb(245, 245, 245);
                tableLayoutPanel1.BackColor = kolor;
                adCaption1.BackColor = kolor;
            }
        }

        /// <summary>
        /// Wstawia dane z jedną kolumną: pole kolumna z nagłówkiem naglowek.
        /// </summary>
        public void WstawDane<T>(string displayMember, string kolumna, string valueMember, string naglowek, T[] dane)
        {
            // Forwards with the arguments reordered: the column field and its header become the
            // single pair passed to WstawTabele.
            WstawTabele<T>(displayMember, valueMember, dane, kolumna, naglowek);
        }

        /// <summary>
        /// Wstawia dane z kolumnami podanymi parami: pole, nagłówek, pole, nagłówek…
        /// </summary>
        public void WstawTabele<T>(string displayMember, string valueMember, T[] dane, params string[] kolumnyINaglowki)
        {
            gridLookUpEdit1.Properties.DisplayMember = displayMember;
            gridLookUpEdit1.Properties.ValueMember = valueMember;
            // Rows are copied into a new List<T>, so later changes to the caller's array are not
            // seen by the editor; a null array gives an empty list.
            gridLookUpEdit1.Properties.DataSource = new List<T>(dane ?? new T[0]);
            // Columns are cleared first, so every call replaces the previous layout.
            gridLookUpEdit1.Properties.View.Columns.Clear();
            // Reads field and header pairs; a trailing field without a header is ignored. For
            // ("Kod", "Code", "Nazwa", "Name"), two columns are made, at visible positions 0 and
            // 1.
            for (int i = 0; i + 1 < kolumnyINaglowki.Length; i += 2)
            {
                GridColumn kolumna = gridLookUpEdit1.Properties.View.Columns.AddField(kolumnyINaglowki[i]);
                kolumna.Caption = kolumnyINaglowki[i + 1];
                kolumna.Visible = true;
                kolumna.VisibleIndex = i / 2;
            }
        }

        /// <summary>
        /// Dane wstawione przez WstawDane/WstawTabele.
        /// </summary>
        public T[] Items<T>()
        {
            // T must fit the element type used when the data was loaded; if nothing was loaded or
            // the cast fails, an empty array is returned. Each call builds a new array.
            IEnumerable<T> dane = gridLookUpEdit1.Properties.DataSource as IEnumerable<T>;
            return dane == null ? new T[0] : dane.ToArray();
        }
    }
}
