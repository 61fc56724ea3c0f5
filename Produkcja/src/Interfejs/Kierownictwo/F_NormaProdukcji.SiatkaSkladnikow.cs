/*
 * Lays out the component grid, its add and remove buttons and the option rows below it in
 * tableLayoutPanel9, wiring each change event to a form handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace Produkcja.Interfejs.Kierownictwo
{
    partial class F_NormaProdukcji
    {
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        /// <summary>
        /// Quantity is the only editable grid column, shown right-aligned with three decimals.
        /// </summary>
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn Column7;

        private void InitializeComponentPart3()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel9.Size = new Size(610, 690);
            tableLayoutPanel9.TabIndex = 0;
            // 
            // f_subSkladnik
            // 
            f_subSkladnik.Dock = System.Windows.Forms.DockStyle.Fill;
            f_subSkladnik.Image = global::Produkcja.Properties.Resources.delete1;
            f_subSkladnik.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            f_subSkladnik.Location = new System.Drawing.Point(308, 317);
            f_subSkladnik.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            f_subSkladnik.Name = "f_subSkladnik";
            f_subSkladnik.Size = new System.Drawing.Size(145, 34);
            f_subSkladnik.TabIndex = 4;
            f_subSkladnik.Click += new System.EventHandler(f_subSkladnik_Click);
            // 
            // f_addSkladnik
            // 
            f_addSkladnik.Dock = System.Windows.Forms.DockStyle.Fill;
            f_addSkladnik.Image = global::Produkcja.Properties.Resources.Add24;
            f_addSkladnik.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            f_addSkladnik.Location = new System.Drawing.Point(156, 317);
            f_addSkladnik.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            f_addSkladnik.Name = "f_addSkladnik";
            f_addSkladnik.Size = new System.Drawing.Size(145, 34);
            f_addSkladnik.TabIndex = 3;
            f_addSkladnik.Click += new System.EventHandler(f_addSkladnik_Click);
            // 
            // f_montazBezRWodrzutow
            // 
            f_montazBezRWodrzutow.BackColor = System.Drawing.Color.WhiteSmoke;
            f_montazBezRWodrzutow.Caption = "Montaż bez RW na odrzuty:";
            f_montazBezRWodrzutow.CaptionWidth = 250F;
            tableLayoutPanel9.SetColumnSpan(f_montazBezRWodrzutow, 4);
            f_montazBezRWodrzutow.Dock = System.Windows.Forms.DockStyle.Fill;
            f_montazBezRWodrzutow.Error = false;
            f_montazBezRWodrzutow.FalseText = "(tworzy RW na odrzuty)";
            f_montazBezRWodrzutow.Location = new System.Drawing.Point(1, 404);
            f_montazBezRWodrzutow.Margin = new System.Windows.Forms.Padding(0);
            f_montazBezRWodrzutow.Name = "f_montazBezRWodrzutow";
            f_montazBezRWodrzutow.OddRow = false;
            f_montazBezRWodrzutow.ReadOnly = false;
            f_montazBezRWodrzutow.Size = new System.Drawing.Size(608, 25);
            f_montazBezRWodrzutow.TabIndex = 4;
            f_montazBezRWodrzutow.TrueText = "(nie tworzy RW na dorzuty)";
            f_montazBezRWodrzutow.Value = false;
            f_montazBezRWodrzutow.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            f_montazBezRWodrzutow.ValueControl.Error = false;
            f_montazBezRWodrzutow.ValueControl.Location = new System.Drawing.Point(252, 2);
            f_montazBezRWodrzutow.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            f_montazBezRWodrzutow.ValueControl.Name = "adCheckBox1";
            f_montazBezRWodrzutow.ValueControl.Properties.Appearance.BorderColor = Color.DeepSkyBlue;
            f_montazBezRWodrzutow.ValueControl.Properties.Appearance.ForeColor = Color.Black;
            f_montazBezRWodrzutow.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            f_montazBezRWodrzutow.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            f_montazBezRWodrzutow.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            f_montazBezRWodrzutow.ValueControl.Properties.Caption = "(tworzy RW na odrzuty)";
            f_montazBezRWodrzutow.ValueControl.Size = new System.Drawing.Size(354, 21);
            f_montazBezRWodrzutow.ValueControl.TabIndex = 2;
            f_montazBezRWodrzutow.ValueControl.EditValueChanged += new System.EventHandler(this.f_montazBezRWodrzutow_ValueControl_EditValueChanged);
            // 
            // f_montazBezPW
            // 
            f_montazBezPW.BackColor = System.Drawing.Color.WhiteSmoke;
            f_montazBezPW.Caption = "Montaż bez PW:";
            f_montazBezPW.CaptionWidth = 250F;
            tableLayoutPanel9.SetColumnSpan(f_montazBezPW, 4);
            f_montazBezPW.Dock = System.Windows.Forms.DockStyle.Fill;
            f_montazBezPW.Error = false;
            f_montazBezPW.FalseText = "(tworzy PW)";
            f_montazBezPW.Location = new System.Drawing.Point(1, 378);
            f_montazBezPW.Margin = new System.Windows.Forms.Padding(0);
            f_montazBezPW.Name = "f_montazBezPW";
            f_montazBezPW.OddRow = true;
            f_montazBezPW.ReadOnly = false;
            f_montazBezPW.Size = new System.Drawing.Size(608, 25);
            f_montazBezPW.TabIndex = 3;
            f_montazBezPW.TrueText = "(nie tworzy PW)";
            f_montazBezPW.Value = false;
            f_montazBezPW.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            f_montazBezPW.ValueControl.Error = false;
            f_montazBezPW.ValueControl.Location = new System.Drawing.Point(252, 2);
            f_montazBezPW.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            f_montazBezPW.ValueControl.Name = "adCheckBox1";
            f_montazBezPW.ValueControl.Properties.Appearance.BorderColor = Color.DeepSkyBlue;
            f_montazBezPW.ValueControl.Properties.Appearance.ForeColor = Color.Black;
            f_montazBezPW.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            f_montazBezPW.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            f_montazBezPW.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            f_montazBezPW.ValueControl.Properties.Caption = "(tworzy PW)";
            f_montazBezPW.ValueControl.Size = new System.Drawing.Size(354, 21);
            f_montazBezPW.ValueControl.TabIndex = 2;
            f_montazBezPW.ValueControl.EditValueChanged += new System.EventHandler(this.f_montazBezPW_ValueControl_EditValueChanged);
            // 
            // f_montazBezRW
            // 
            f_montazBezRW.BackColor = System.Drawing.Color.WhiteSmoke;
            f_montazBezRW.Caption = "Montaż bez RW:";
            f_montazBezRW.CaptionWidth = 250F;
            tableLayoutPanel9.SetColumnSpan(f_montazBezRW, 4);
            f_montazBezRW.Dock = System.Windows.Forms.DockStyle.Fill;
            f_montazBezRW.Error = false;
            f_montazBezRW.FalseText = "(tworzy RW)";
            f_montazBezRW.Location = new System.Drawing.Point(1, 352);
            f_montazBezRW.Margin = new System.Windows.Forms.Padding(0);
            f_montazBezRW.Name = "f_montazBezRW";
            f_montazBezRW.OddRow = false;
            f_montazBezRW.ReadOnly = false;
            f_montazBezRW.Size = new System.Drawing.Size(608, 25);
            f_montazBezRW.TabIndex = 2;
            f_montazBezRW.TrueText = "(nie tworzy RW)";
            f_montazBezRW.Value = false;
            f_montazBezRW.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            f_montazBezRW.ValueControl.Error = false;
            f_montazBezRW.ValueControl.Location = new System.Drawing.Point(252, 2);
            f_montazBezRW.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            f_montazBezRW.ValueControl.Name = "adCheckBox1";
            f_montazBezRW.ValueControl.Properties.Appearance.BorderColor = Color.DeepSkyBlue;
            f_montazBezRW.ValueControl.Properties.Appearance.ForeColor = Color.Black;
            f_montazBezRW.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            f_montazBezRW.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            f_montazBezRW.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            f_montazBezRW.ValueControl.Properties.Caption = "(tworzy RW)";
            f_montazBezRW.ValueControl.Size = new System.Drawing.Size(354, 21);
            f_montazBezRW.ValueControl.TabIndex = 2;
            f_montazBezRW.ValueControl.EditValueChanged += new System.EventHandler(this.f_montazBezRW_ValueControl_EditValueChanged);
            // 
            // f_skladniki
            // 
            f_skladniki.AllowUserToAddRows = false;
            f_skladniki.AllowUserToDeleteRows = false;
            f_skladniki.AllowUserToResizeRows = false;
            f_skladniki.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            f_skladniki.ColumnHeadersHeight = 24;
            f_skladniki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            f_skladniki.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            dataGridViewTextBoxColumn1,
            Column6,
            Column5,
            dataGridViewTextBoxColumn2,
            dataGridViewTextBoxColumn3,
            Column7});
            tableLayoutPanel9.SetColumnSpan(f_skladniki, 4);
            f_skladniki.Dock = System.Windows.Forms.DockStyle.Fill;
            f_skladniki.Location = new System.Drawing.Point(1, 53);
            f_skladniki.Margin = new System.Windows.Forms.Padding(0);
            f_skladniki.Name = "f_skladniki";
            f_skladniki.RowHeadersVisible = false;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            f_skladniki.RowsDefaultCellStyle = dataGridViewCellStyle1;
            f_skladniki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            f_skladniki.Size = new System.Drawing.Size(608, 263);
            f_skladniki.TabIndex = 2;
            f_skladniki.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_skladniki_CellValueChanged);
            f_skladniki.EnabledChanged += new System.EventHandler(this.f_skladniki_EnabledChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Skl";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // Column6
            // 
            this.Column6.FillWeight = 50F;
            this.Column6.HeaderText = "Rodzaj";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Symbol składnika";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 300F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Nazwa składnika";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N3";
            dataGridViewCellStyle2.NullValue = null;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn3.FillWeight = 75F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Ilość";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column7
            // 
            this.Column7.FillWeight = 40F;
            this.Column7.HeaderText = "Jm";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // f_alternatywneSkladniki
            // 
            f_alternatywneSkladniki.BackColor = System.Drawing.Color.WhiteSmoke;
            f_alternatywneSkladniki.Caption = "Alternatywne składniki kompletu:";
            f_alternatywneSkladniki.CaptionWidth = 250F;
            tableLayoutPanel9.SetColumnSpan(f_alternatywneSkladniki, 4);
            f_alternatywneSkladniki.Dock = System.Windows.Forms.DockStyle.Fill;
            f_alternatywneSkladniki.Error = false;
            f_alternatywneSkladniki.FalseText = "(według składników kompletu)";
            f_alternatywneSkladniki.Location = new System.Drawing.Point(1, 27);
            f_alternatywneSkladniki.Margin = new System.Windows.Forms.Padding(0);
            f_alternatywneSkladniki.Name = "f_alternatywneSkladniki";
            f_alternatywneSkladniki.OddRow = true;
            f_alternatywneSkladniki.ReadOnly = false;
            f_alternatywneSkladniki.Size = new System.Drawing.Size(608, 25);
            f_alternatywneSkladniki.TabIndex = 0;
            f_alternatywneSkladniki.TrueText = "(według listy)";
            f_alternatywneSkladniki.Value = false;
            f_alternatywneSkladniki.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            f_alternatywneSkladniki.ValueControl.Error = false;
            f_alternatywneSkladniki.ValueControl.Location = new System.Drawing.Point(252, 2);
            f_alternatywneSkladniki.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            f_alternatywneSkladniki.ValueControl.Name = "adCheckBox1";
            f_alternatywneSkladniki.ValueControl.Properties.Appearance.BorderColor = Color.DeepSkyBlue;
            f_alternatywneSkladniki.ValueControl.Properties.Appearance.ForeColor = Color.Black;
            f_alternatywneSkladniki.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            f_alternatywneSkladniki.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            f_alternatywneSkladniki.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            f_alternatywneSkladniki.ValueControl.Properties.Caption = "(według składników kompletu)";
            f_alternatywneSkladniki.ValueControl.Size = new System.Drawing.Size(354, 21);
            f_alternatywneSkladniki.ValueControl.TabIndex = 2;
            f_alternatywneSkladniki.ValueControl.EditValueChanged += new System.EventHandler(this.f_alternatywneSkladniki_ValueControl_EditValueChanged);
            // 
            // f_korygowanieSkladnikow
            // 
            f_korygowanieSkladnikow.BackColor = System.Drawing.SystemColors.ControlDark;
            f_korygowanieSkladnikow.Caption = "Korygowanie zużytych składników:";
            f_korygowanieSkladnikow.CaptionControl.AutoSize = true;
            f_korygowanieSkladnikow.CaptionControl.BackColor = Color.FromArgb(245, 245, 245);
            f_korygowanieSkladnikow.CaptionControl.Dock = DockStyle.Fill;
            f_korygowanieSkladnikow.CaptionControl.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            f_korygowanieSkladnikow.CaptionControl.ForeColor = Color.Black;
            f_korygowanieSkladnikow.CaptionControl.Location = new Point(3, 6);
            f_korygowanieSkladnikow.CaptionControl.Margin = new Padding(2, 5, 2, 2);
            f_korygowanieSkladnikow.CaptionControl.Name = "adCaption1";
            f_korygowanieSkladnikow.CaptionControl.Size = new Size(246, 16);
            f_korygowanieSkladnikow.CaptionControl.TabIndex = 1;
            f_korygowanieSkladnikow.CaptionControl.Text = "Korygowanie zużytych składników:";
            f_korygowanieSkladnikow.CaptionWidth = 250F;
            this.tableLayoutPanel9.SetColumnSpan(this.f_korygowanieSkladnikow, 4);
            this.f_korygowanieSkladnikow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_korygowanieSkladnikow.Error = false;
            this.f_korygowanieSkladnikow.Location = new System.Drawing.Point(1, 1);
            this.f_korygowanieSkladnikow.Margin = new System.Windows.Forms.Padding(0);
            this.f_korygowanieSkladnikow.Name = "f_korygowanieSkladnikow";
            this.f_korygowanieSkladnikow.OddRow = false;
            this.f_korygowanieSkladnikow.ReadOnly = false;
            this.f_korygowanieSkladnikow.Size = new System.Drawing.Size(608, 25);
            this.f_korygowanieSkladnikow.TabIndex = 1;
            this.f_korygowanieSkladnikow.Value = null;
            this.f_korygowanieSkladnikow.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_korygowanieSkladnikow.ValueControl.DrawMode = DrawMode.OwnerDrawFixed;
            this.f_korygowanieSkladnikow.ValueControl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_korygowanieSkladnikow.ValueControl.Error = false;
            this.f_korygowanieSkladnikow.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.f_korygowanieSkladnikow.ValueControl.FormattingEnabled = true;
            this.f_korygowanieSkladnikow.ValueControl.Location = new System.Drawing.Point(252, 2);
            this.f_korygowanieSkladnikow.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_korygowanieSkladnikow.ValueControl.Name = "adList1";
            this.f_korygowanieSkladnikow.ValueControl.Size = new System.Drawing.Size(354, 21);
            this.f_korygowanieSkladnikow.ValueControl.TabIndex = 2;
            this.f_korygowanieSkladnikow.ValueControl.SelectedIndexChanged += new System.EventHandler(this.f_korygowanieSkladnikow_ValueControl_SelectedIndexChanged);
            this.f_korygowanieSkladnikow.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_korygowanieSkladnikow.ValueDisabledControl.Error = false;
            this.f_korygowanieSkladnikow.ValueDisabledControl.LinkMode = false;
            this.f_korygowanieSkladnikow.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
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
            f_kategoriaRW.BackColor = System.Drawing.SystemColors.ControlDark;
            f_kategoriaRW.Caption = "Kategoria dokumentu RW:";
            f_kategoriaRW.CaptionControl.AutoSize = true;
            f_kategoriaRW.CaptionControl.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            f_kategoriaRW.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            f_kategoriaRW.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            f_kategoriaRW.CaptionControl.ForeColor = System.Drawing.Color.Black;
            f_kategoriaRW.CaptionControl.Location = new System.Drawing.Point(3, 6);
            f_kategoriaRW.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            f_kategoriaRW.CaptionControl.Name = "adCaption1";
            f_kategoriaRW.CaptionControl.Size = new System.Drawing.Size(246, 16);
            f_kategoriaRW.CaptionControl.TabIndex = 1;
            f_kategoriaRW.CaptionControl.Text = "Kategoria dokumentu RW:";
            f_kategoriaRW.CaptionWidth = 250F;
            tableLayoutPanel9.SetColumnSpan(f_kategoriaRW, 4);
            f_kategoriaRW.Dock = System.Windows.Forms.DockStyle.Fill;
            f_kategoriaRW.Error = false;
            f_kategoriaRW.Location = new System.Drawing.Point(1, 430);
            f_kategoriaRW.Margin = new System.Windows.Forms.Padding(0);
            f_kategoriaRW.Name = "f_kategoriaRW";
            f_kategoriaRW.OddRow = true;
            f_kategoriaRW.ReadOnly = false;
            f_kategoriaRW.Size = new System.Drawing.Size(608, 25);
            f_kategoriaRW.TabIndex = 8;
            f_kategoriaRW.Value = null;
            f_kategoriaRW.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            f_kategoriaRW.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            f_kategoriaRW.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            f_kategoriaRW.ValueControl.Error = false;
            f_kategoriaRW.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            f_kategoriaRW.ValueControl.FormattingEnabled = true;
            f_kategoriaRW.ValueControl.Location = new System.Drawing.Point(252, 2);
            f_kategoriaRW.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            f_kategoriaRW.ValueControl.Name = "adList1";
            f_kategoriaRW.ValueControl.Size = new System.Drawing.Size(354, 21);
            f_kategoriaRW.ValueControl.TabIndex = 2;
            f_kategoriaRW.ValueControl.SelectedIndexChanged += new System.EventHandler(this.adPoleList1_ValueControl_SelectedIndexChanged_1);
            f_kategoriaRW.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            f_kategoriaRW.ValueDisabledControl.Error = false;
            f_kategoriaRW.ValueDisabledControl.LinkMode = false;
            f_kategoriaRW.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            f_kategoriaRW.ValueDisabledControl.Name = "adText1";
            f_kategoriaRW.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            f_kategoriaRW.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            f_kategoriaRW.ValueDisabledControl.Properties.ReadOnly = true;
            f_kategoriaRW.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            f_kategoriaRW.ValueDisabledControl.TabIndex = 3;
            f_kategoriaRW.ValueDisabledControl.TextBack = "";
            f_kategoriaRW.ValueDisabledControl.Visible = false;
            f_kategoriaRW.Visible = false;
            // 
            // f_kategoriaPW
            // 
            f_kategoriaPW.BackColor = System.Drawing.SystemColors.ControlDark;
            f_kategoriaPW.Caption = "Kategoria dokumentu PW:";
            f_kategoriaPW.CaptionControl.AutoSize = true;
            f_kategoriaPW.CaptionControl.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            f_kategoriaPW.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            f_kategoriaPW.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            f_kategoriaPW.CaptionControl.ForeColor = System.Drawing.Color.Black;
            f_kategoriaPW.CaptionControl.Location = new System.Drawing.Point(3, 6);
            f_kategoriaPW.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            f_kategoriaPW.CaptionControl.Name = "adCaption1";
            f_kategoriaPW.CaptionControl.Size = new System.Drawing.Size(246, 16);
            f_kategoriaPW.CaptionControl.TabIndex = 1;
            f_kategoriaPW.CaptionControl.Text = "Kategoria dokumentu PW:";
            f_kategoriaPW.CaptionWidth = 250F;
            tableLayoutPanel9.SetColumnSpan(f_kategoriaPW, 4);
            f_kategoriaPW.Dock = System.Windows.Forms.DockStyle.Fill;
            f_kategoriaPW.Error = false;
            f_kategoriaPW.Location = new System.Drawing.Point(1, 456);
            f_kategoriaPW.Margin = new System.Windows.Forms.Padding(0);
            f_kategoriaPW.Name = "f_kategoriaPW";
            f_kategoriaPW.OddRow = false;
            f_kategoriaPW.ReadOnly = false;
            f_kategoriaPW.Size = new System.Drawing.Size(608, 25);
            f_kategoriaPW.TabIndex = 9;
            f_kategoriaPW.Value = null;
            f_kategoriaPW.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            f_kategoriaPW.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            f_kategoriaPW.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            f_kategoriaPW.ValueControl.Error = false;
            f_kategoriaPW.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            f_kategoriaPW.ValueControl.FormattingEnabled = true;
            f_kategoriaPW.ValueControl.Location = new System.Drawing.Point(252, 2);
            f_kategoriaPW.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            f_kategoriaPW.ValueControl.Name = "adList1";
            f_kategoriaPW.ValueControl.Size = new System.Drawing.Size(354, 21);
            f_kategoriaPW.ValueControl.TabIndex = 2;
            f_kategoriaPW.ValueControl.SelectedIndexChanged += new System.EventHandler(this.adPoleList2_ValueControl_SelectedIndexChanged);
            f_kategoriaPW.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            f_kategoriaPW.ValueDisabledControl.Error = false;
            f_kategoriaPW.ValueDisabledControl.LinkMode = false;
            f_kategoriaPW.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            f_kategoriaPW.ValueDisabledControl.Name = "adText1";
            f_kategoriaPW.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            f_kategoriaPW.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            f_kategoriaPW.ValueDisabledControl.Properties.ReadOnly = true;
            f_kategoriaPW.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            f_kategoriaPW.ValueDisabledControl.TabIndex = 3;
            f_kategoriaPW.ValueDisabledControl.TextBack = "";
            f_kategoriaPW.ValueDisabledControl.Visible = false;
            f_kategoriaPW.Visible = false;
            // 
            // f_kategoriaRWo
            // 
            f_kategoriaRWo.BackColor = System.Drawing.SystemColors.ControlDark;
            f_kategoriaRWo.Caption = "Kategoria dokumentu RW na odrzuty:";
            f_kategoriaRWo.CaptionControl.AutoSize = true;
            f_kategoriaRWo.CaptionControl.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            f_kategoriaRWo.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            f_kategoriaRWo.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            f_kategoriaRWo.CaptionControl.ForeColor = System.Drawing.Color.Black;
            f_kategoriaRWo.CaptionControl.Location = new System.Drawing.Point(3, 6);
            f_kategoriaRWo.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            f_kategoriaRWo.CaptionControl.Name = "adCaption1";
            f_kategoriaRWo.CaptionControl.Size = new System.Drawing.Size(246, 16);
            f_kategoriaRWo.CaptionControl.TabIndex = 1;
            f_kategoriaRWo.CaptionControl.Text = "Kategoria dokumentu RW na odrzuty:";
            f_kategoriaRWo.CaptionWidth = 250F;
            tableLayoutPanel9.SetColumnSpan(f_kategoriaRWo, 4);
            f_kategoriaRWo.Dock = System.Windows.Forms.DockStyle.Fill;
            f_kategoriaRWo.Error = false;
            f_kategoriaRWo.Location = new System.Drawing.Point(1, 482);
            f_kategoriaRWo.Margin = new System.Windows.Forms.Padding(0);
            f_kategoriaRWo.Name = "f_kategoriaRWo";
            f_kategoriaRWo.OddRow = true;
            f_kategoriaRWo.ReadOnly = false;
            f_kategoriaRWo.Size = new System.Drawing.Size(608, 25);
            f_kategoriaRWo.TabIndex = 10;
            f_kategoriaRWo.Value = null;
            f_kategoriaRWo.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            f_kategoriaRWo.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            f_kategoriaRWo.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            f_kategoriaRWo.ValueControl.Error = false;
            f_kategoriaRWo.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            f_kategoriaRWo.ValueControl.FormattingEnabled = true;
            f_kategoriaRWo.ValueControl.Location = new System.Drawing.Point(252, 2);
            f_kategoriaRWo.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            f_kategoriaRWo.ValueControl.Name = "adList1";
            f_kategoriaRWo.ValueControl.Size = new System.Drawing.Size(354, 21);
            f_kategoriaRWo.ValueControl.TabIndex = 2;
            f_kategoriaRWo.ValueControl.SelectedIndexChanged += new System.EventHandler(this.adPoleList3_ValueControl_SelectedIndexChanged);
            f_kategoriaRWo.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            f_kategoriaRWo.ValueDisabledControl.Error = false;
            f_kategoriaRWo.ValueDisabledControl.LinkMode = false;
            f_kategoriaRWo.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            f_kategoriaRWo.ValueDisabledControl.Name = "adText1";
            f_kategoriaRWo.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            f_kategoriaRWo.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            f_kategoriaRWo.ValueDisabledControl.Properties.ReadOnly = true;
            f_kategoriaRWo.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            f_kategoriaRWo.ValueDisabledControl.TabIndex = 3;
            f_kategoriaRWo.ValueDisabledControl.TextBack = "";
            f_kategoriaRWo.ValueDisabledControl.Visible = false;
            f_kategoriaRWo.Visible = false;
            // 
            // f_definiowalnyRW
            // 
            f_definiowalnyRW.BackColor = System.Drawing.SystemColors.ControlDark;
            f_definiowalnyRW.Caption = "Dokument definiowalny RW:";
            f_definiowalnyRW.CaptionControl.AutoSize = true;
            f_definiowalnyRW.CaptionControl.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            f_definiowalnyRW.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            f_definiowalnyRW.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            f_definiowalnyRW.CaptionControl.ForeColor = System.Drawing.Color.Black;
            f_definiowalnyRW.CaptionControl.Location = new System.Drawing.Point(3, 6);
            f_definiowalnyRW.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            f_definiowalnyRW.CaptionControl.Name = "adCaption1";
            f_definiowalnyRW.CaptionControl.Size = new System.Drawing.Size(246, 16);
            f_definiowalnyRW.CaptionControl.TabIndex = 1;
            f_definiowalnyRW.CaptionControl.Text = "Dokument definiowalny RW:";
            f_definiowalnyRW.CaptionWidth = 250F;
            tableLayoutPanel9.SetColumnSpan(f_definiowalnyRW, 4);
            f_definiowalnyRW.Dock = System.Windows.Forms.DockStyle.Fill;
            f_definiowalnyRW.Error = false;
            f_definiowalnyRW.Location = new System.Drawing.Point(1, 560);
            f_definiowalnyRW.Margin = new System.Windows.Forms.Padding(0);
            f_definiowalnyRW.Name = "f_definiowalnyRW";
            f_definiowalnyRW.OddRow = false;
            f_definiowalnyRW.ReadOnly = false;
            f_definiowalnyRW.Size = new System.Drawing.Size(608, 25);
            f_definiowalnyRW.TabIndex = 11;
            f_definiowalnyRW.Value = null;
            f_definiowalnyRW.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            f_definiowalnyRW.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            f_definiowalnyRW.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            f_definiowalnyRW.ValueControl.Error = false;
            f_definiowalnyRW.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            f_definiowalnyRW.ValueControl.FormattingEnabled = true;
            f_definiowalnyRW.ValueControl.Location = new System.Drawing.Point(252, 2);
            f_definiowalnyRW.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            f_definiowalnyRW.ValueControl.Name = "adList1";
            f_definiowalnyRW.ValueControl.Size = new System.Drawing.Size(354, 21);
            f_definiowalnyRW.ValueControl.TabIndex = 2;
            f_definiowalnyRW.ValueControl.SelectedIndexChanged += new System.EventHandler(this.adPoleList4_ValueControl_SelectedIndexChanged);
            f_definiowalnyRW.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            f_definiowalnyRW.ValueDisabledControl.Error = false;
            f_definiowalnyRW.ValueDisabledControl.LinkMode = false;
            f_definiowalnyRW.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            f_definiowalnyRW.ValueDisabledControl.Name = "adText1";
            f_definiowalnyRW.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            f_definiowalnyRW.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            f_definiowalnyRW.ValueDisabledControl.Properties.ReadOnly = true;
            f_definiowalnyRW.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            f_definiowalnyRW.ValueDisabledControl.TabIndex = 3;
            f_definiowalnyRW.ValueDisabledControl.TextBack = "";
            f_definiowalnyRW.ValueDisabledControl.Visible = false;
            f_definiowalnyRW.Visible = false;
            // 
            // f_definiowalnyPW
            // 
            f_definiowalnyPW.BackColor = System.Drawing.SystemColors.ControlDark;
            f_definiowalnyPW.Caption = "Dokument definiowalny PW:";
            f_definiowalnyPW.CaptionControl.AutoSize = true;
            f_definiowalnyPW.CaptionControl.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            f_definiowalnyPW.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            f_definiowalnyPW.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            f_definiowalnyPW.CaptionControl.ForeColor = System.Drawing.Color.Black;
            f_definiowalnyPW.CaptionControl.Location = new System.Drawing.Point(3, 6);
            f_definiowalnyPW.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            f_definiowalnyPW.CaptionControl.Name = "adCaption1";
            f_definiowalnyPW.CaptionControl.Size = new System.Drawing.Size(246, 16);
            f_definiowalnyPW.CaptionControl.TabIndex = 1;
            f_definiowalnyPW.CaptionControl.Text = "Dokument definiowalny PW:";
            f_definiowalnyPW.CaptionWidth = 250F;
            tableLayoutPanel9.SetColumnSpan(f_definiowalnyPW, 4);
            f_definiowalnyPW.Dock = System.Windows.Forms.DockStyle.Fill;
            f_definiowalnyPW.Error = false;
            f_definiowalnyPW.Location = new System.Drawing.Point(1, 586);
            f_definiowalnyPW.Margin = new System.Windows.Forms.Padding(0);
            f_definiowalnyPW.Name = "f_definiowalnyPW";
            f_definiowalnyPW.OddRow = true;
            f_definiowalnyPW.ReadOnly = false;
            f_definiowalnyPW.Size = new System.Drawing.Size(608, 25);
            f_definiowalnyPW.TabIndex = 12;
            f_definiowalnyPW.Value = null;
            f_definiowalnyPW.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            f_definiowalnyPW.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            f_definiowalnyPW.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            f_definiowalnyPW.ValueControl.Error = false;
            f_definiowalnyPW.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            f_definiowalnyPW.ValueControl.FormattingEnabled = true;
            f_definiowalnyPW.ValueControl.Location = new System.Drawing.Point(252, 2);
            f_definiowalnyPW.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            f_definiowalnyPW.ValueControl.Name = "adList1";
            f_definiowalnyPW.ValueControl.Size = new System.Drawing.Size(354, 21);
            f_definiowalnyPW.ValueControl.TabIndex = 2;
            f_definiowalnyPW.ValueControl.SelectedIndexChanged += new System.EventHandler(this.adPoleList5_ValueControl_SelectedIndexChanged);
            f_definiowalnyPW.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            f_definiowalnyPW.ValueDisabledControl.Error = false;
            f_definiowalnyPW.ValueDisabledControl.LinkMode = false;
            f_definiowalnyPW.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            f_definiowalnyPW.ValueDisabledControl.Name = "adText1";
            f_definiowalnyPW.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            f_definiowalnyPW.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            f_definiowalnyPW.ValueDisabledControl.Properties.ReadOnly = true;
            f_definiowalnyPW.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            f_definiowalnyPW.ValueDisabledControl.TabIndex = 3;
            f_definiowalnyPW.ValueDisabledControl.TextBack = "";
            f_definiowalnyPW.ValueDisabledControl.Visible = false;
            f_definiowalnyPW.Visible = false;
            // 
            // f_definiowalnyRWo
            // 
            f_definiowalnyRWo.BackColor = System.Drawing.SystemColors.ControlDark;
            f_definiowalnyRWo.Caption = "Dokument definiowalny RWo:";
            f_definiowalnyRWo.CaptionControl.AutoSize = true;
            f_definiowalnyRWo.CaptionControl.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            f_definiowalnyRWo.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            f_definiowalnyRWo.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            f_definiowalnyRWo.CaptionControl.ForeColor = System.Drawing.Color.Black;
            f_definiowalnyRWo.CaptionControl.Location = new System.Drawing.Point(3, 6);
            f_definiowalnyRWo.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            f_definiowalnyRWo.CaptionControl.Name = "adCaption1";
            f_definiowalnyRWo.CaptionControl.Size = new System.Drawing.Size(246, 16);
            f_definiowalnyRWo.CaptionControl.TabIndex = 1;
            f_definiowalnyRWo.CaptionControl.Text = "Dokument definiowalny RWo:";
            f_definiowalnyRWo.CaptionWidth = 250F;
            tableLayoutPanel9.SetColumnSpan(f_definiowalnyRWo, 4);
            f_definiowalnyRWo.Dock = System.Windows.Forms.DockStyle.Fill;
            f_definiowalnyRWo.Error = false;
            f_definiowalnyRWo.Location = new System.Drawing.Point(1, 612);
            f_definiowalnyRWo.Margin = new System.Windows.Forms.Padding(0);
            f_definiowalnyRWo.Name = "f_definiowalnyRWo";
            f_definiowalnyRWo.OddRow = false;
            f_definiowalnyRWo.ReadOnly = false;
            f_definiowalnyRWo.Size = new System.Drawing.Size(608, 25);
            f_definiowalnyRWo.TabIndex = 13;
            f_definiowalnyRWo.Value = null;
            f_definiowalnyRWo.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            f_definiowalnyRWo.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            f_definiowalnyRWo.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            f_definiowalnyRWo.ValueControl.Error = false;
            f_definiowalnyRWo.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            f_definiowalnyRWo.ValueControl.FormattingEnabled = true;
            f_definiowalnyRWo.ValueControl.Location = new System.Drawing.Point(252, 2);
            f_definiowalnyRWo.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            f_definiowalnyRWo.ValueControl.Name = "adList1";
            f_definiowalnyRWo.ValueControl.Size = new System.Drawing.Size(354, 21);
            f_definiowalnyRWo.ValueControl.TabIndex = 2;
            f_definiowalnyRWo.ValueControl.SelectedIndexChanged += new System.EventHandler(this.adPoleList6_ValueControl_SelectedIndexChanged);
            f_definiowalnyRWo.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            f_definiowalnyRWo.ValueDisabledControl.Error = false;
            f_definiowalnyRWo.ValueDisabledControl.LinkMode = false;
            f_definiowalnyRWo.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            f_definiowalnyRWo.ValueDisabledControl.Name = "adText1";
            f_definiowalnyRWo.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            f_definiowalnyRWo.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            f_definiowalnyRWo.ValueDisabledControl.Properties.ReadOnly = true;
            f_definiowalnyRWo.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            f_definiowalnyRWo.ValueDisabledControl.TabIndex = 3;
            f_definiowalnyRWo.ValueDisabledControl.TextBack = "";
            f_definiowalnyRWo.ValueDisabledControl.Visible = false;
            f_definiowalnyRWo.Visible = false;
            // 
            // f_usluga
            // 
            f_usluga.BackColor = System.Drawing.Color.WhiteSmoke;
            f_usluga.Caption = "Usługa pracy proporcjonalna do czasu:";
            f_usluga.CaptionWidth = 250F;
            tableLayoutPanel9.SetColumnSpan(f_usluga, 3);
            f_usluga.Dock = System.Windows.Forms.DockStyle.Fill;
            f_usluga.Error = false;
            f_usluga.LinkMode = true;
            f_usluga.Location = new System.Drawing.Point(1, 508);
            f_usluga.Margin = new System.Windows.Forms.Padding(0);
            f_usluga.Name = "f_usluga";
            f_usluga.OddRow = false;
            f_usluga.ReadOnly = true;
            f_usluga.Size = new System.Drawing.Size(455, 25);
        }
    }
}
