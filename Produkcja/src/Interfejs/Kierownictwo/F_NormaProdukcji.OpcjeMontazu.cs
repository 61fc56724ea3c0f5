/*
 * Builds the assembly options section of the production norm form, stacking full-width rows in
 * tableLayoutPanel9: a component grid with add and remove buttons, checkboxes that switch off RW,
 * PW or reject RW creation, and drop-down lists for document categories.
 */
namespace Produkcja.Interfejs.Kierownictwo
{
    public partial class F_NormaProdukcji
    {
        /// <summary>
        /// Inicializator.
        /// </summary>
        private void InitializeComponentPart1()
        {
            // The event handlers of these controls are attached in InitializeComponentPart3, which sets them up again.
            this.adButton11 = new Kontrolki.adButton(this.components);
            this.adButton12 = new Kontrolki.adButton(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.f_subSkladnik = new DevExpress.XtraEditors.SimpleButton();
            this.f_addSkladnik = new DevExpress.XtraEditors.SimpleButton();
            this.f_montazBezRWodrzutow = new Kontrolki.adPoleCheckBox();
            this.f_montazBezPW = new Kontrolki.adPoleCheckBox();
            this.f_montazBezRW = new Kontrolki.adPoleCheckBox();
            this.f_skladniki = new System.Windows.Forms.DataGridView();
            this.f_alternatywneSkladniki = new Kontrolki.adPoleCheckBox();
            this.f_korygowanieSkladnikow = new Kontrolki.adPoleList();
            this.f_kategoriaRW = new Kontrolki.adPoleList();
            this.f_kategoriaPW = new Kontrolki.adPoleList();
            this.f_kategoriaRWo = new Kontrolki.adPoleList();
            this.f_definiowalnyRW = new Kontrolki.adPoleList();
            this.f_definiowalnyPW = new Kontrolki.adPoleList();
            this.f_definiowalnyRWo = new Kontrolki.adPoleList();
            this.f_usluga = new Kontrolki.adPole();
            this.statusStrip1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_skladniki)).BeginInit();
            this.SuspendLayout();

            // 
            // OknoWydzielone
            // 
            this.ClientSize = new System.Drawing.Size(1, 1);
            this.Name = "OknoWydzielone";
            // 
            // adButton11
            // 
            this.adButton11.Location = new System.Drawing.Point(-1, -1);
            this.adButton11.Name = "adButton11";
            this.adButton11.Size = new System.Drawing.Size(1, 1);
            this.adButton11.TabIndex = 0;
            // 
            // adButton12
            // 
            this.adButton12.Location = new System.Drawing.Point(-1, -1);
            this.adButton12.Name = "adButton12";
            this.adButton12.Size = new System.Drawing.Size(1, 1);
            this.adButton12.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(616, 705);
            this.panel1.TabIndex = 1;
            this.panel1.Text = "panel1";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(616, 711);
            this.tableLayoutPanel9.TabIndex = 0;
            // 
            // f_subSkladnik
            // 
            this.f_subSkladnik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_subSkladnik.Image = global::Produkcja.Properties.Resources.delete1;
            this.f_subSkladnik.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.f_subSkladnik.Location = new System.Drawing.Point(312, 327);
            this.f_subSkladnik.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.f_subSkladnik.Name = "f_subSkladnik";
            this.f_subSkladnik.Size = new System.Drawing.Size(145, 34);
            this.f_subSkladnik.TabIndex = 4;
            // 
            // f_addSkladnik
            // 
            this.f_addSkladnik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_addSkladnik.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_addSkladnik.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.f_addSkladnik.Location = new System.Drawing.Point(160, 327);
            this.f_addSkladnik.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.f_addSkladnik.Name = "f_addSkladnik";
            this.f_addSkladnik.Size = new System.Drawing.Size(145, 34);
            this.f_addSkladnik.TabIndex = 3;
            // 
            // f_montazBezRWodrzutow
            // 
            this.f_montazBezRWodrzutow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_montazBezRWodrzutow.Caption = "Montaż bez RW na odrzuty:";
            this.f_montazBezRWodrzutow.CaptionWidth = 250F;
            this.tableLayoutPanel9.SetColumnSpan(this.f_montazBezRWodrzutow, 4);
            this.f_montazBezRWodrzutow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_montazBezRWodrzutow.Error = false;
            this.f_montazBezRWodrzutow.FalseText = "(tworzy RW na odrzuty)";
            this.f_montazBezRWodrzutow.Location = new System.Drawing.Point(1, 414);
            this.f_montazBezRWodrzutow.Margin = new System.Windows.Forms.Padding(0);
            this.f_montazBezRWodrzutow.Name = "f_montazBezRWodrzutow";
            this.f_montazBezRWodrzutow.OddRow = false;
            this.f_montazBezRWodrzutow.ReadOnly = false;
            this.f_montazBezRWodrzutow.Size = new System.Drawing.Size(614, 25);
            this.f_montazBezRWodrzutow.TabIndex = 4;
            this.f_montazBezRWodrzutow.TrueText = "(nie tworzy RW na dorzuty)";
            this.f_montazBezRWodrzutow.Value = false;
            this.f_montazBezRWodrzutow.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_montazBezRWodrzutow.ValueControl.Error = false;
            this.f_montazBezRWodrzutow.ValueControl.Location = new System.Drawing.Point(258, 2);
            this.f_montazBezRWodrzutow.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_montazBezRWodrzutow.ValueControl.Name = "adCheckBox1";
            this.f_montazBezRWodrzutow.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_montazBezRWodrzutow.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_montazBezRWodrzutow.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_montazBezRWodrzutow.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_montazBezRWodrzutow.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.f_montazBezRWodrzutow.ValueControl.Properties.Caption = "(tworzy RW na odrzuty)";
            this.f_montazBezRWodrzutow.ValueControl.Size = new System.Drawing.Size(354, 21);
            this.f_montazBezRWodrzutow.ValueControl.TabIndex = 2;
            // 
            // f_montazBezPW
            // 
            this.f_montazBezPW.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_montazBezPW.Caption = "Montaż bez PW:";
            this.f_montazBezPW.CaptionWidth = 250F;
            this.tableLayoutPanel9.SetColumnSpan(this.f_montazBezPW, 4);
            this.f_montazBezPW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_montazBezPW.Error = false;
            this.f_montazBezPW.FalseText = "(tworzy PW)";
            this.f_montazBezPW.Location = new System.Drawing.Point(1, 388);
            this.f_montazBezPW.Margin = new System.Windows.Forms.Padding(0);
            this.f_montazBezPW.Name = "f_montazBezPW";
            this.f_montazBezPW.OddRow = true;
            this.f_montazBezPW.ReadOnly = false;
            this.f_montazBezPW.Size = new System.Drawing.Size(614, 25);
            this.f_montazBezPW.TabIndex = 3;
            this.f_montazBezPW.TrueText = "(nie tworzy PW)";
            this.f_montazBezPW.Value = false;
            this.f_montazBezPW.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_montazBezPW.ValueControl.Error = false;
            this.f_montazBezPW.ValueControl.Location = new System.Drawing.Point(258, 2);
            this.f_montazBezPW.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_montazBezPW.ValueControl.Name = "adCheckBox1";
            this.f_montazBezPW.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_montazBezPW.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_montazBezPW.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_montazBezPW.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_montazBezPW.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.f_montazBezPW.ValueControl.Properties.Caption = "(tworzy PW)";
            this.f_montazBezPW.ValueControl.Size = new System.Drawing.Size(354, 21);
            this.f_montazBezPW.ValueControl.TabIndex = 2;
            // 
            // f_montazBezRW
            // 
            this.f_montazBezRW.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_montazBezRW.Caption = "Montaż bez RW:";
            this.f_montazBezRW.CaptionWidth = 250F;
            this.tableLayoutPanel9.SetColumnSpan(this.f_montazBezRW, 4);
            this.f_montazBezRW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_montazBezRW.Error = false;
            this.f_montazBezRW.FalseText = "(tworzy RW)";
            this.f_montazBezRW.Location = new System.Drawing.Point(1, 362);
            this.f_montazBezRW.Margin = new System.Windows.Forms.Padding(0);
            this.f_montazBezRW.Name = "f_montazBezRW";
            this.f_montazBezRW.OddRow = false;
            this.f_montazBezRW.ReadOnly = false;
            this.f_montazBezRW.Size = new System.Drawing.Size(614, 25);
            this.f_montazBezRW.TabIndex = 2;
            this.f_montazBezRW.TrueText = "(nie tworzy RW)";
            this.f_montazBezRW.Value = false;
            this.f_montazBezRW.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_montazBezRW.ValueControl.Error = false;
            this.f_montazBezRW.ValueControl.Location = new System.Drawing.Point(258, 2);
            this.f_montazBezRW.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_montazBezRW.ValueControl.Name = "adCheckBox1";
            this.f_montazBezRW.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_montazBezRW.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_montazBezRW.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_montazBezRW.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_montazBezRW.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.f_montazBezRW.ValueControl.Properties.Caption = "(tworzy RW)";
            this.f_montazBezRW.ValueControl.Size = new System.Drawing.Size(354, 21);
            this.f_montazBezRW.ValueControl.TabIndex = 2;
            // 
            // f_skladniki
            // 
            this.f_skladniki.AllowUserToAddRows = false;
            this.f_skladniki.AllowUserToDeleteRows = false;
            this.f_skladniki.AllowUserToResizeRows = false;
            this.f_skladniki.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_skladniki.ColumnHeadersHeight = 24;
            this.f_skladniki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.tableLayoutPanel9.SetColumnSpan(this.f_skladniki, 4);
            this.f_skladniki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_skladniki.Location = new System.Drawing.Point(1, 65);
            this.f_skladniki.Margin = new System.Windows.Forms.Padding(0);
            this.f_skladniki.Name = "f_skladniki";
            this.f_skladniki.RowHeadersVisible = false;
            this.f_skladniki.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.f_skladniki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.f_skladniki.Size = new System.Drawing.Size(614, 260);
            this.f_skladniki.TabIndex = 2;
            // 
            // column1
            // 
            this.column1.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.column1.HeaderCell.Style.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.column1.HeaderText = "Skl";
            this.column1.Name = "column1";
            this.column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // f_alternatywneSkladniki
            // 
            this.f_alternatywneSkladniki.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_alternatywneSkladniki.Caption = "Alternatywne składniki kompletu:";
            this.f_alternatywneSkladniki.CaptionWidth = 250F;
            this.tableLayoutPanel9.SetColumnSpan(this.f_alternatywneSkladniki, 4);
            this.f_alternatywneSkladniki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_alternatywneSkladniki.Error = false;
            this.f_alternatywneSkladniki.FalseText = "(według składników kompletu)";
            this.f_alternatywneSkladniki.Location = new System.Drawing.Point(1, 37);
            this.f_alternatywneSkladniki.Margin = new System.Windows.Forms.Padding(0);
            this.f_alternatywneSkladniki.Name = "f_alternatywneSkladniki";
            this.f_alternatywneSkladniki.OddRow = true;
            this.f_alternatywneSkladniki.ReadOnly = false;
            this.f_alternatywneSkladniki.Size = new System.Drawing.Size(614, 25);
            this.f_alternatywneSkladniki.TabIndex = 0;
            this.f_alternatywneSkladniki.TrueText = "(według listy)";
            this.f_alternatywneSkladniki.Value = false;
            this.f_alternatywneSkladniki.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_alternatywneSkladniki.ValueControl.Error = false;
            this.f_alternatywneSkladniki.ValueControl.Location = new System.Drawing.Point(258, 2);
            this.f_alternatywneSkladniki.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_alternatywneSkladniki.ValueControl.Name = "adCheckBox1";
            this.f_alternatywneSkladniki.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_alternatywneSkladniki.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_alternatywneSkladniki.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_alternatywneSkladniki.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_alternatywneSkladniki.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.f_alternatywneSkladniki.ValueControl.Properties.Caption = "(według składników kompletu)";
            this.f_alternatywneSkladniki.ValueControl.Size = new System.Drawing.Size(354, 21);
            this.f_alternatywneSkladniki.ValueControl.TabIndex = 2;
            // 
            // f_korygowanieSkladnikow
            // 
            this.f_korygowanieSkladnikow.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_korygowanieSkladnikow.Caption = "Korygowanie zużytych składników:";
            this.f_korygowanieSkladnikow.CaptionControl.AutoSize = true;
            this.f_korygowanieSkladnikow.CaptionControl.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.f_korygowanieSkladnikow.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_korygowanieSkladnikow.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_korygowanieSkladnikow.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_korygowanieSkladnikow.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_korygowanieSkladnikow.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_korygowanieSkladnikow.CaptionControl.Name = "adCaption1";
            this.f_korygowanieSkladnikow.CaptionControl.Size = new System.Drawing.Size(246, 16);
            this.f_korygowanieSkladnikow.CaptionControl.TabIndex = 1;
            this.f_korygowanieSkladnikow.CaptionControl.Text = "Korygowanie zużytych składników:";
            this.f_korygowanieSkladnikow.CaptionWidth = 250F;
            this.tableLayoutPanel9.SetColumnSpan(this.f_korygowanieSkladnikow, 4);
            this.f_korygowanieSkladnikow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_korygowanieSkladnikow.Error = false;
            this.f_korygowanieSkladnikow.Location = new System.Drawing.Point(1, 1);
            this.f_korygowanieSkladnikow.Margin = new System.Windows.Forms.Padding(0);
            this.f_korygowanieSkladnikow.Name = "f_korygowanieSkladnikow";
            this.f_korygowanieSkladnikow.OddRow = false;
            this.f_korygowanieSkladnikow.ReadOnly = false;
            this.f_korygowanieSkladnikow.Size = new System.Drawing.Size(614, 25);
            this.f_korygowanieSkladnikow.TabIndex = 1;
            this.f_korygowanieSkladnikow.Value = null;
            this.f_korygowanieSkladnikow.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_korygowanieSkladnikow.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_korygowanieSkladnikow.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_korygowanieSkladnikow.ValueControl.Error = false;
            this.f_korygowanieSkladnikow.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_korygowanieSkladnikow.ValueControl.FormattingEnabled = true;
            this.f_korygowanieSkladnikow.ValueControl.Location = new System.Drawing.Point(258, 2);
            this.f_korygowanieSkladnikow.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_korygowanieSkladnikow.ValueControl.Name = "adList1";
            this.f_korygowanieSkladnikow.ValueControl.Size = new System.Drawing.Size(354, 21);
            this.f_korygowanieSkladnikow.ValueControl.TabIndex = 2;
            this.f_korygowanieSkladnikow.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_korygowanieSkladnikow.ValueDisabledControl.Error = false;
            this.f_korygowanieSkladnikow.ValueDisabledControl.LinkMode = false;
            this.f_korygowanieSkladnikow.ValueDisabledControl.Location = new System.Drawing.Point(330, 4);
            this.f_korygowanieSkladnikow.ValueDisabledControl.Name = "adText1";
            this.f_korygowanieSkladnikow.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_korygowanieSkladnikow.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_korygowanieSkladnikow.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_korygowanieSkladnikow.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_korygowanieSkladnikow.ValueDisabledControl.TabIndex = 3;
            this.f_korygowanieSkladnikow.ValueDisabledControl.TextBack = "";
            this.f_korygowanieSkladnikow.ValueDisabledControl.Visible = false;
            // 
            // f_kategoriaRW
            // 
            this.f_kategoriaRW.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_kategoriaRW.Caption = "Kategoria dokumentu RW:";
            this.f_kategoriaRW.CaptionControl.AutoSize = true;
            this.f_kategoriaRW.CaptionControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_kategoriaRW.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaRW.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kategoriaRW.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_kategoriaRW.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_kategoriaRW.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_kategoriaRW.CaptionControl.Name = "adCaption1";
            this.f_kategoriaRW.CaptionControl.Size = new System.Drawing.Size(246, 16);
            this.f_kategoriaRW.CaptionControl.TabIndex = 1;
            this.f_kategoriaRW.CaptionControl.Text = "Kategoria dokumentu RW:";
            this.f_kategoriaRW.CaptionWidth = 250F;
            this.tableLayoutPanel9.SetColumnSpan(this.f_kategoriaRW, 4);
            this.f_kategoriaRW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaRW.Error = false;
            this.f_kategoriaRW.Location = new System.Drawing.Point(1, 440);
            this.f_kategoriaRW.Margin = new System.Windows.Forms.Padding(0);
            this.f_kategoriaRW.Name = "f_kategoriaRW";
            this.f_kategoriaRW.OddRow = true;
            this.f_kategoriaRW.ReadOnly = false;
            this.f_kategoriaRW.Size = new System.Drawing.Size(614, 25);
            this.f_kategoriaRW.TabIndex = 8;
            this.f_kategoriaRW.Value = null;
            this.f_kategoriaRW.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaRW.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_kategoriaRW.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_kategoriaRW.ValueControl.Error = false;
            this.f_kategoriaRW.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kategoriaRW.ValueControl.FormattingEnabled = true;
            this.f_kategoriaRW.ValueControl.Location = new System.Drawing.Point(258, 2);
            this.f_kategoriaRW.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_kategoriaRW.ValueControl.Name = "adList1";
            this.f_kategoriaRW.ValueControl.Size = new System.Drawing.Size(354, 21);
            this.f_kategoriaRW.ValueControl.TabIndex = 2;
            this.f_kategoriaRW.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_kategoriaRW.ValueDisabledControl.Error = false;
            this.f_kategoriaRW.ValueDisabledControl.LinkMode = false;
            this.f_kategoriaRW.ValueDisabledControl.Location = new System.Drawing.Point(330, 4);
            this.f_kategoriaRW.ValueDisabledControl.Name = "adText1";
            this.f_kategoriaRW.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_kategoriaRW.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_kategoriaRW.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_kategoriaRW.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_kategoriaRW.ValueDisabledControl.TabIndex = 3;
            this.f_kategoriaRW.ValueDisabledControl.TextBack = "";
            this.f_kategoriaRW.ValueDisabledControl.Visible = false;
            this.f_kategoriaRW.Visible = false;
            // 
            // f_kategoriaPW
            // 
            this.f_kategoriaPW.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_kategoriaPW.Caption = "Kategoria dokumentu PW:";
            this.f_kategoriaPW.CaptionControl.AutoSize = true;
            this.f_kategoriaPW.CaptionControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_kategoriaPW.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaPW.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kategoriaPW.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_kategoriaPW.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_kategoriaPW.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_kategoriaPW.CaptionControl.Name = "adCaption1";
            this.f_kategoriaPW.CaptionControl.Size = new System.Drawing.Size(246, 16);
            this.f_kategoriaPW.CaptionControl.TabIndex = 1;
            this.f_kategoriaPW.CaptionControl.Text = "Kategoria dokumentu PW:";
            this.f_kategoriaPW.CaptionWidth = 250F;
            this.tableLayoutPanel9.SetColumnSpan(this.f_kategoriaPW, 4);
            this.f_kategoriaPW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaPW.Error = false;
            this.f_kategoriaPW.Location = new System.Drawing.Point(1, 466);
            this.f_kategoriaPW.Margin = new System.Windows.Forms.Padding(0);
            this.f_kategoriaPW.Name = "f_kategoriaPW";
            this.f_kategoriaPW.OddRow = false;
            this.f_kategoriaPW.ReadOnly = false;
            this.f_kategoriaPW.Size = new System.Drawing.Size(614, 25);
            this.f_kategoriaPW.TabIndex = 9;
            this.f_kategoriaPW.Value = null;
            this.f_kategoriaPW.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaPW.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_kategoriaPW.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_kategoriaPW.ValueControl.Error = false;
            this.f_kategoriaPW.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kategoriaPW.ValueControl.FormattingEnabled = true;
            this.f_kategoriaPW.ValueControl.Location = new System.Drawing.Point(258, 2);
            this.f_kategoriaPW.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_kategoriaPW.ValueControl.Name = "adList1";
            this.f_kategoriaPW.ValueControl.Size = new System.Drawing.Size(354, 21);
            this.f_kategoriaPW.ValueControl.TabIndex = 2;
            this.f_kategoriaPW.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_kategoriaPW.ValueDisabledControl.Error = false;
            this.f_kategoriaPW.ValueDisabledControl.LinkMode = false;
            this.f_kategoriaPW.ValueDisabledControl.Location = new System.Drawing.Point(330, 4);
            this.f_kategoriaPW.ValueDisabledControl.Name = "adText1";
            this.f_kategoriaPW.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_kategoriaPW.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_kategoriaPW.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_kategoriaPW.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_kategoriaPW.ValueDisabledControl.TabIndex = 3;
            this.f_kategoriaPW.ValueDisabledControl.TextBack = "";
            this.f_kategoriaPW.ValueDisabledControl.Visible = false;
            this.f_kategoriaPW.Visible = false;
            // 
            // f_kategoriaRWo
            // 
            this.f_kategoriaRWo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_kategoriaRWo.Caption = "Kategoria dokumentu RW na odrzuty:";
            this.f_kategoriaRWo.CaptionControl.AutoSize = true;
            this.f_kategoriaRWo.CaptionControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_kategoriaRWo.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaRWo.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kategoriaRWo.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_kategoriaRWo.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_kategoriaRWo.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_kategoriaRWo.CaptionControl.Name = "adCaption1";
            this.f_kategoriaRWo.CaptionControl.Size = new System.Drawing.Size(246, 16);
            this.f_kategoriaRWo.CaptionControl.TabIndex = 1;
            this.f_kategoriaRWo.CaptionControl.Text = "Kategoria dokumentu RW na odrzuty:";
            this.f_kategoriaRWo.CaptionWidth = 250F;
            this.tableLayoutPanel9.SetColumnSpan(this.f_kategoriaRWo, 4);
            this.f_kategoriaRWo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaRWo.Error = false;
            this.f_kategoriaRWo.Location = new System.Drawing.Point(1, 492);
            this.f_kategoriaRWo.Margin = new System.Windows.Forms.Padding(0);
            this.f_kategoriaRWo.Name = "f_kategoriaRWo";
            this.f_kategoriaRWo.OddRow = true;
            this.f_kategoriaRWo.ReadOnly = false;
            this.f_kategoriaRWo.Size = new System.Drawing.Size(614, 25);
            this.f_kategoriaRWo.TabIndex = 10;
            this.f_kategoriaRWo.Value = null;
            this.f_kategoriaRWo.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaRWo.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_kategoriaRWo.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_kategoriaRWo.ValueControl.Error = false;
            this.f_kategoriaRWo.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kategoriaRWo.ValueControl.FormattingEnabled = true;
            this.f_kategoriaRWo.ValueControl.Location = new System.Drawing.Point(258, 2);
            this.f_kategoriaRWo.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_kategoriaRWo.ValueControl.Name = "adList1";
            this.f_kategoriaRWo.ValueControl.Size = new System.Drawing.Size(354, 21);
            this.f_kategoriaRWo.ValueControl.TabIndex = 2;
            this.f_kategoriaRWo.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_kategoriaRWo.ValueDisabledControl.Error = false;
            this.f_kategoriaRWo.ValueDisabledControl.LinkMode = false;
            this.f_kategoriaRWo.ValueDisabledControl.Location = new System.Drawing.Point(330, 4);
            this.f_kategoriaRWo.ValueDisabledControl.Name = "adText1";
            this.f_kategoriaRWo.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_kategoriaRWo.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_kategoriaRWo.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_kategoriaRWo.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_kategoriaRWo.ValueDisabledControl.TabIndex = 3;
            this.f_kategoriaRWo.ValueDisabledControl.TextBack = "";
            this.f_kategoriaRWo.ValueDisabledControl.Visible = false;
            this.f_kategoriaRWo.Visible = false;
            // 
            // f_definiowalnyRW
            // 
            this.f_definiowalnyRW.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_definiowalnyRW.Caption = "Dokument definiowalny RW:";
            this.f_definiowalnyRW.CaptionControl.AutoSize = true;
            this.f_definiowalnyRW.CaptionControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_definiowalnyRW.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_definiowalnyRW.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_definiowalnyRW.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_definiowalnyRW.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_definiowalnyRW.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_definiowalnyRW.CaptionControl.Name = "adCaption1";
            this.f_definiowalnyRW.CaptionControl.Size = new System.Drawing.Size(246, 16);
            this.f_definiowalnyRW.CaptionControl.TabIndex = 1;
            this.f_definiowalnyRW.CaptionControl.Text = "Dokument definiowalny RW:";
            this.f_definiowalnyRW.CaptionWidth = 250F;
            this.tableLayoutPanel9.SetColumnSpan(this.f_definiowalnyRW, 4);
            this.f_definiowalnyRW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_definiowalnyRW.Error = false;
            this.f_definiowalnyRW.Location = new System.Drawing.Point(1, 570);
            this.f_definiowalnyRW.Margin = new System.Windows.Forms.Padding(0);
            this.f_definiowalnyRW.Name = "f_definiowalnyRW";
            this.f_definiowalnyRW.OddRow = false;
            this.f_definiowalnyRW.ReadOnly = false;
            this.f_definiowalnyRW.Size = new System.Drawing.Size(614, 25);
            this.f_definiowalnyRW.TabIndex = 11;
            this.f_definiowalnyRW.Value = null;
            this.f_definiowalnyRW.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_definiowalnyRW.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_definiowalnyRW.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_definiowalnyRW.ValueControl.Error = false;
            this.f_definiowalnyRW.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_definiowalnyRW.ValueControl.FormattingEnabled = true;
            this.f_definiowalnyRW.ValueControl.Location = new System.Drawing.Point(258, 2);
            this.f_definiowalnyRW.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_definiowalnyRW.ValueControl.Name = "adList1";
            this.f_definiowalnyRW.ValueControl.Size = new System.Drawing.Size(354, 21);
            this.f_definiowalnyRW.ValueControl.TabIndex = 2;
            this.f_definiowalnyRW.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_definiowalnyRW.ValueDisabledControl.Error = false;
            this.f_definiowalnyRW.ValueDisabledControl.LinkMode = false;
            this.f_definiowalnyRW.ValueDisabledControl.Location = new System.Drawing.Point(330, 4);
            this.f_definiowalnyRW.ValueDisabledControl.Name = "adText1";
            this.f_definiowalnyRW.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_definiowalnyRW.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_definiowalnyRW.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_definiowalnyRW.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_definiowalnyRW.ValueDisabledControl.TabIndex = 3;
            this.f_definiowalnyRW.ValueDisabledControl.TextBack = "";
            this.f_definiowalnyRW.ValueDisabledControl.Visible = false;
            this.f_definiowalnyRW.Visible = false;
            // 
            // f_definiowalnyPW
            // 
            this.f_definiowalnyPW.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_definiowalnyPW.Caption = "Dokument definiowalny PW:";
            this.f_definiowalnyPW.CaptionControl.AutoSize = true;
            this.f_definiowalnyPW.CaptionControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_definiowalnyPW.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_definiowalnyPW.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_definiowalnyPW.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_definiowalnyPW.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_definiowalnyPW.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_definiowalnyPW.CaptionControl.Name = "adCaption1";
            this.f_definiowalnyPW.CaptionControl.Size = new System.Drawing.Size(246, 16);
            this.f_definiowalnyPW.CaptionControl.TabIndex = 1;
            this.f_definiowalnyPW.CaptionControl.Text = "Dokument definiowalny PW:";
            this.f_definiowalnyPW.CaptionWidth = 250F;
            this.tableLayoutPanel9.SetColumnSpan(this.f_definiowalnyPW, 4);
            this.f_definiowalnyPW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_definiowalnyPW.Error = false;
            this.f_definiowalnyPW.Location = new System.Drawing.Point(1, 596);
            this.f_definiowalnyPW.Margin = new System.Windows.Forms.Padding(0);
            this.f_definiowalnyPW.Name = "f_definiowalnyPW";
            this.f_definiowalnyPW.OddRow = true;
            this.f_definiowalnyPW.ReadOnly = false;
            this.f_definiowalnyPW.Size = new System.Drawing.Size(614, 25);
            this.f_definiowalnyPW.TabIndex = 12;
            this.f_definiowalnyPW.Value = null;
            this.f_definiowalnyPW.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_definiowalnyPW.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_definiowalnyPW.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_definiowalnyPW.ValueControl.Error = false;
            this.f_definiowalnyPW.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_definiowalnyPW.ValueControl.FormattingEnabled = true;
            this.f_definiowalnyPW.ValueControl.Location = new System.Drawing.Point(258, 2);
            this.f_definiowalnyPW.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_definiowalnyPW.ValueControl.Name = "adList1";
            this.f_definiowalnyPW.ValueControl.Size = new System.Drawing.Size(354, 21);
            this.f_definiowalnyPW.ValueControl.TabIndex = 2;
            this.f_definiowalnyPW.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_definiowalnyPW.ValueDisabledControl.Error = false;
            this.f_definiowalnyPW.ValueDisabledControl.LinkMode = false;
            this.f_definiowalnyPW.ValueDisabledControl.Location = new System.Drawing.Point(330, 4);
            this.f_definiowalnyPW.ValueDisabledControl.Name = "adText1";
            this.f_definiowalnyPW.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_definiowalnyPW.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_definiowalnyPW.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_definiowalnyPW.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_definiowalnyPW.ValueDisabledControl.TabIndex = 3;
            this.f_definiowalnyPW.ValueDisabledControl.TextBack = "";
            this.f_definiowalnyPW.ValueDisabledControl.Visible = false;
            this.f_definiowalnyPW.Visible = false;
            // 
            // f_definiowalnyRWo
            // 
            this.f_definiowalnyRWo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_definiowalnyRWo.Caption = "Dokument definiowalny RWo:";
            this.f_definiowalnyRWo.CaptionControl.AutoSize = true;
            this.f_definiowalnyRWo.CaptionControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_definiowalnyRWo.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_definiowalnyRWo.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_definiowalnyRWo.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_definiowalnyRWo.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_definiowalnyRWo.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_definiowalnyRWo.CaptionControl.Name = "adCaption1";
            this.f_definiowalnyRWo.CaptionControl.Size = new System.Drawing.Size(246, 16);
            this.f_definiowalnyRWo.CaptionControl.TabIndex = 1;
            this.f_definiowalnyRWo.CaptionControl.Text = "Dokument definiowalny RWo:";
            this.f_definiowalnyRWo.CaptionWidth = 250F;
            this.tableLayoutPanel9.SetColumnSpan(this.f_definiowalnyRWo, 4);
            this.f_definiowalnyRWo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_definiowalnyRWo.Error = false;
            this.f_definiowalnyRWo.Location = new System.Drawing.Point(1, 622);
            this.f_definiowalnyRWo.Margin = new System.Windows.Forms.Padding(0);
            this.f_definiowalnyRWo.Name = "f_definiowalnyRWo";
            this.f_definiowalnyRWo.OddRow = false;
            this.f_definiowalnyRWo.ReadOnly = false;
            this.f_definiowalnyRWo.Size = new System.Drawing.Size(614, 25);
            this.f_definiowalnyRWo.TabIndex = 13;
            this.f_definiowalnyRWo.Value = null;
            this.f_definiowalnyRWo.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_definiowalnyRWo.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_definiowalnyRWo.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_definiowalnyRWo.ValueControl.Error = false;
            this.f_definiowalnyRWo.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_definiowalnyRWo.ValueControl.FormattingEnabled = true;
            this.f_definiowalnyRWo.ValueControl.Location = new System.Drawing.Point(258, 2);
            this.f_definiowalnyRWo.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_definiowalnyRWo.ValueControl.Name = "adList1";
            this.f_definiowalnyRWo.ValueControl.Size = new System.Drawing.Size(354, 21);
            this.f_definiowalnyRWo.ValueControl.TabIndex = 2;
            this.f_definiowalnyRWo.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_definiowalnyRWo.ValueDisabledControl.Error = false;
            this.f_definiowalnyRWo.ValueDisabledControl.LinkMode = false;
            this.f_definiowalnyRWo.ValueDisabledControl.Location = new System.Drawing.Point(330, 4);
            this.f_definiowalnyRWo.ValueDisabledControl.Name = "adText1";
            this.f_definiowalnyRWo.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_definiowalnyRWo.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_definiowalnyRWo.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_definiowalnyRWo.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_definiowalnyRWo.ValueDisabledControl.TabIndex = 3;
            this.f_definiowalnyRWo.ValueDisabledControl.TextBack = "";
            this.f_definiowalnyRWo.ValueDisabledControl.Visible = false;
            this.f_definiowalnyRWo.Visible = false;
            // 
            // f_usluga
            // 
            this.f_usluga.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_usluga.Caption = "Usługa pracy proporcjonalna do czasu:";
            this.f_usluga.CaptionWidth = 250F;
            this.tableLayoutPanel9.SetColumnSpan(this.f_usluga, 3);
            this.f_usluga.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_usluga.Error = false;
            this.f_usluga.LinkMode = true;
            this.f_usluga.Location = new System.Drawing.Point(1, 544);
            this.f_usluga.Margin = new System.Windows.Forms.Padding(0);
            this.f_usluga.Name = "f_usluga";
            this.f_usluga.OddRow = false;
            this.f_usluga.ReadOnly = true;
            this.f_usluga.Size = new System.Drawing.Size(455, 25);

        }

        #region private
        /// <summary>
        /// Sized 1x1 at (-1,-1), so they stay practically invisible.
        /// </summary>
        private Kontrolki.adButton adButton11;
        private Kontrolki.adButton adButton12;
        private DevExpress.XtraEditors.SimpleButton f_addSkladnik;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        /// <summary>
        /// Start hidden, because the designer code sets Visible to false.
        /// </summary>
        private Kontrolki.adPoleList f_definiowalnyRWo;
        private Kontrolki.adPoleList f_kategoriaRW;
        private Kontrolki.adPoleList f_kategoriaPW;
        private Kontrolki.adPoleList f_kategoriaRWo;
        private Kontrolki.adPoleList f_definiowalnyRW;
        private Kontrolki.adPoleList f_definiowalnyPW;
        /// <summary>
        /// Public, so code outside the form can read or set these options directly.
        /// </summary>
        public Kontrolki.adPoleList f_korygowanieSkladnikow;
        public Kontrolki.adPoleCheckBox f_alternatywneSkladniki;
        public Kontrolki.adPoleCheckBox f_montazBezRW;
        private System.Windows.Forms.DataGridView f_skladniki;
        private System.Windows.Forms.DataGridViewTextBoxColumn column1;
        public Kontrolki.adPoleCheckBox f_montazBezPW;
        public Kontrolki.adPoleCheckBox f_montazBezRWodrzutow;
        private DevExpress.XtraEditors.SimpleButton f_subSkladnik;
        private Kontrolki.adPole f_usluga;
        #endregion
    }
}
