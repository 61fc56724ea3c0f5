namespace adKontrolki.Layout
{
    /// <summary>
    /// Klasa kontrolki - Pole z polem pomocniczym oraz ComboBoxem z dwiema opcjami. Kontrolka służy jako combobox prezentujący wartość true / false. 
    /// </summary>
    partial class adPoleCheckBoxCombo
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.adPoleTekst1 = new adKontrolki.Layout.adText2();
            this.adList1 = new adKontrolki.Layout.adList();
            this.adPoleOpis1 = new adKontrolki.Layout.adCaption();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adPoleTekst1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.adList1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.adPoleOpis1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.adPoleTekst1, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(322, 25);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // adPoleTekst1
            // 
            this.adPoleTekst1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adPoleTekst1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adPoleTekst1.Error = false;
            this.adPoleTekst1.LinkMode = false;
            this.adPoleTekst1.Location = new System.Drawing.Point(238, 2);
            this.adPoleTekst1.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.adPoleTekst1.Name = "adText1";
            this.adPoleTekst1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.adPoleTekst1.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.adPoleTekst1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adPoleTekst1.Properties.Appearance.Options.UseBackColor = true;
            this.adPoleTekst1.Properties.Appearance.Options.UseBorderColor = true;
            this.adPoleTekst1.Properties.Appearance.Options.UseFont = true;
            this.adPoleTekst1.Properties.AutoHeight = false;
            this.adPoleTekst1.Properties.ReadOnly = true;
            this.adPoleTekst1.Size = new System.Drawing.Size(82, 22);
            this.adPoleTekst1.TabIndex = 4;
            this.adPoleTekst1.TextBack = "";
            this.adPoleTekst1.Click += new System.EventHandler(this.adText1_Click);
            // 
            // adList1
            // 
            this.adList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adList1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.adList1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.adList1.Error = false;
            this.adList1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adList1.FormattingEnabled = true;
            this.adList1.Location = new System.Drawing.Point(152, 2);
            this.adList1.Margin = new System.Windows.Forms.Padding(1);
            this.adList1.Name = "adList1";
            this.adList1.Size = new System.Drawing.Size(83, 21);
            this.adList1.TabIndex = 3;
            this.adList1.SelectedIndexChanged += new System.EventHandler(this.adList1_SelectedIndexChanged);
            // 
            // adPoleOpis1
            // 
            this.adPoleOpis1.AutoSize = true;
            this.adPoleOpis1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.adPoleOpis1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adPoleOpis1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adPoleOpis1.Location = new System.Drawing.Point(3, 6);
            this.adPoleOpis1.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.adPoleOpis1.Name = "adCaption1";
            this.adPoleOpis1.Size = new System.Drawing.Size(146, 17);
            this.adPoleOpis1.TabIndex = 1;
            this.adPoleOpis1.Text = "Caption";
            // 
            // adPoleCheckBoxCombo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "adPoleCheckBoxCombo";
            this.Size = new System.Drawing.Size(322, 25);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adPoleTekst1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adText2 adPoleTekst1;
        private adList adList1;
        private adCaption adPoleOpis1;



    }
}
