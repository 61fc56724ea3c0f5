namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    partial class F_PodgladProdukcji
    {
        private void InitializeComponentPart3()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.f_uwagipracownika2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_uwagipracownika2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_uwagipracownika2.ValueControl.Name = "adText21";
            this.f_uwagipracownika2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_uwagipracownika2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_uwagipracownika2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_uwagipracownika2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_uwagipracownika2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_uwagipracownika2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_uwagipracownika2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_uwagipracownika2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_uwagipracownika2.ValueControl.Properties.AutoHeight = false;
            this.f_uwagipracownika2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_uwagipracownika2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_uwagipracownika2.ValueControl.Properties.ReadOnly = true;
            this.f_uwagipracownika2.ValueControl.Size = new System.Drawing.Size(483, 21);
            this.f_uwagipracownika2.ValueControl.TabIndex = 2;
            this.f_uwagipracownika2.ValueControl.TextBack = "";
            // 
            // f_hala2
            // 
            this.f_hala2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_hala2.Caption = "Hala:";
            this.f_hala2.CaptionWidth = 110F;
            this.f_hala2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_hala2.Error = false;
            this.f_hala2.LinkMode = false;
            this.f_hala2.Location = new System.Drawing.Point(300, 79);
            this.f_hala2.Margin = new System.Windows.Forms.Padding(0);
            this.f_hala2.Name = "f_hala2";
            this.f_hala2.OddRow = true;
            this.f_hala2.ReadOnly = true;
            this.f_hala2.Size = new System.Drawing.Size(298, 25);
            this.f_hala2.TabIndex = 3;
            this.f_hala2.TextBack = "";
            this.f_hala2.TylkoCyfry = false;
            this.f_hala2.Value = "";
            // 
            // f_hala2.ValueControl
            // 
            this.f_hala2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_hala2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_hala2.ValueControl.EditValue = "";
            this.f_hala2.ValueControl.Error = false;
            this.f_hala2.ValueControl.LinkMode = false;
            this.f_hala2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_hala2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_hala2.ValueControl.Name = "adText21";
            this.f_hala2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_hala2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_hala2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_hala2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_hala2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_hala2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_hala2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_hala2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_hala2.ValueControl.Properties.AutoHeight = false;
            this.f_hala2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_hala2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_hala2.ValueControl.Properties.ReadOnly = true;
            this.f_hala2.ValueControl.Size = new System.Drawing.Size(184, 21);
            this.f_hala2.ValueControl.TabIndex = 2;
            this.f_hala2.ValueControl.TextBack = "";
            // 
            // f_brygadzista2
            // 
            this.f_brygadzista2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_brygadzista2.Caption = "Brygadzista:";
            this.f_brygadzista2.CaptionWidth = 110F;
            this.f_brygadzista2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_brygadzista2.Error = false;
            this.f_brygadzista2.LinkMode = false;
            this.f_brygadzista2.Location = new System.Drawing.Point(898, 1);
            this.f_brygadzista2.Margin = new System.Windows.Forms.Padding(0);
            this.f_brygadzista2.Name = "f_brygadzista2";
            this.f_brygadzista2.OddRow = false;
            this.f_brygadzista2.ReadOnly = true;
            this.f_brygadzista2.Size = new System.Drawing.Size(351, 25);
            this.f_brygadzista2.TabIndex = 7;
            this.f_brygadzista2.TextBack = "";
            this.f_brygadzista2.TylkoCyfry = false;
            this.f_brygadzista2.Value = "";
            // 
            // f_brygadzista2.ValueControl
            // 
            this.f_brygadzista2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_brygadzista2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_brygadzista2.ValueControl.EditValue = "";
            this.f_brygadzista2.ValueControl.Error = false;
            this.f_brygadzista2.ValueControl.LinkMode = false;
            this.f_brygadzista2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_brygadzista2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_brygadzista2.ValueControl.Name = "adText21";
            this.f_brygadzista2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_brygadzista2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_brygadzista2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_brygadzista2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_brygadzista2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_brygadzista2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_brygadzista2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_brygadzista2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_brygadzista2.ValueControl.Properties.AutoHeight = false;
            this.f_brygadzista2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_brygadzista2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_brygadzista2.ValueControl.Properties.ReadOnly = true;
            this.f_brygadzista2.ValueControl.Size = new System.Drawing.Size(237, 21);
            this.f_brygadzista2.ValueControl.TabIndex = 2;
            this.f_brygadzista2.ValueControl.TextBack = "";
            // 
            // f_czasPracy2
            // 
            this.f_czasPracy2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_czasPracy2.Caption = "Czas pracy:";
            this.f_czasPracy2.CaptionWidth = 110F;
            this.f_czasPracy2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czasPracy2.Error = false;
            this.f_czasPracy2.LinkMode = false;
            this.f_czasPracy2.Location = new System.Drawing.Point(898, 27);
            this.f_czasPracy2.Margin = new System.Windows.Forms.Padding(0);
            this.f_czasPracy2.Name = "f_czasPracy2";
            this.f_czasPracy2.OddRow = true;
            this.f_czasPracy2.ReadOnly = true;
            this.f_czasPracy2.Size = new System.Drawing.Size(351, 25);
            this.f_czasPracy2.TabIndex = 10;
            this.f_czasPracy2.TextBack = "";
            this.f_czasPracy2.TylkoCyfry = false;
            this.f_czasPracy2.Value = "";
            // 
            // f_czasPracy2.ValueControl
            // 
            this.f_czasPracy2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_czasPracy2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czasPracy2.ValueControl.EditValue = "";
            this.f_czasPracy2.ValueControl.Error = false;
            this.f_czasPracy2.ValueControl.LinkMode = false;
            this.f_czasPracy2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_czasPracy2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_czasPracy2.ValueControl.Name = "adText21";
            this.f_czasPracy2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_czasPracy2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_czasPracy2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_czasPracy2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_czasPracy2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_czasPracy2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_czasPracy2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_czasPracy2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_czasPracy2.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_czasPracy2.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_czasPracy2.ValueControl.Properties.AutoHeight = false;
            this.f_czasPracy2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_czasPracy2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_czasPracy2.ValueControl.Properties.ReadOnly = true;
            this.f_czasPracy2.ValueControl.Size = new System.Drawing.Size(237, 21);
            this.f_czasPracy2.ValueControl.TabIndex = 2;
            this.f_czasPracy2.ValueControl.TextBack = "";
            // 
            // f_premiaCzasowa2
            // 
            this.f_premiaCzasowa2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_premiaCzasowa2.Caption = "Premia czasowa:";
            this.f_premiaCzasowa2.CaptionWidth = 110F;
            this.f_premiaCzasowa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_premiaCzasowa2.Error = false;
            this.f_premiaCzasowa2.LinkMode = false;
            this.f_premiaCzasowa2.Location = new System.Drawing.Point(898, 53);
            this.f_premiaCzasowa2.Margin = new System.Windows.Forms.Padding(0);
            this.f_premiaCzasowa2.Name = "f_premiaCzasowa2";
            this.f_premiaCzasowa2.OddRow = false;
            this.f_premiaCzasowa2.ReadOnly = true;
            this.f_premiaCzasowa2.Size = new System.Drawing.Size(351, 25);
            this.f_premiaCzasowa2.TabIndex = 13;
            this.f_premiaCzasowa2.TextBack = "";
            this.f_premiaCzasowa2.TylkoCyfry = false;
            this.f_premiaCzasowa2.Value = "";
            // 
            // f_premiaCzasowa2.ValueControl
            // 
            this.f_premiaCzasowa2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_premiaCzasowa2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_premiaCzasowa2.ValueControl.EditValue = "";
            this.f_premiaCzasowa2.ValueControl.Error = false;
            this.f_premiaCzasowa2.ValueControl.LinkMode = false;
            this.f_premiaCzasowa2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_premiaCzasowa2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_premiaCzasowa2.ValueControl.Name = "adText21";
            this.f_premiaCzasowa2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_premiaCzasowa2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_premiaCzasowa2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_premiaCzasowa2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_premiaCzasowa2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_premiaCzasowa2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_premiaCzasowa2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_premiaCzasowa2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_premiaCzasowa2.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_premiaCzasowa2.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_premiaCzasowa2.ValueControl.Properties.AutoHeight = false;
            this.f_premiaCzasowa2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_premiaCzasowa2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_premiaCzasowa2.ValueControl.Properties.ReadOnly = true;
            this.f_premiaCzasowa2.ValueControl.Size = new System.Drawing.Size(237, 21);
            this.f_premiaCzasowa2.ValueControl.TabIndex = 2;
            this.f_premiaCzasowa2.ValueControl.TextBack = "";
            // 
            // f_akordowy2
            // 
            this.f_akordowy2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_akordowy2.Caption = "Akordowy:";
            this.f_akordowy2.CaptionWidth = 110F;
            this.f_akordowy2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_akordowy2.Error = false;
            this.f_akordowy2.FalseText = "(nie)";
            this.f_akordowy2.Location = new System.Drawing.Point(898, 79);
            this.f_akordowy2.Margin = new System.Windows.Forms.Padding(0);
            this.f_akordowy2.Name = "f_akordowy2";
            this.f_akordowy2.OddRow = true;
            this.f_akordowy2.ReadOnly = true;
            this.f_akordowy2.Size = new System.Drawing.Size(351, 25);
            this.f_akordowy2.TabIndex = 16;
            this.f_akordowy2.TrueText = "(tak)";
            this.f_akordowy2.Value = false;
            // 
            // f_akordowy2.ValueControl
            // 
            this.f_akordowy2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_akordowy2.ValueControl.Error = false;
            this.f_akordowy2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_akordowy2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_akordowy2.ValueControl.Name = "adCheckBox1";
            this.f_akordowy2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_akordowy2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_akordowy2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_akordowy2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_akordowy2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_akordowy2.ValueControl.Properties.Caption = "(nie)";
            this.f_akordowy2.ValueControl.Properties.ReadOnly = true;
            this.f_akordowy2.ValueControl.Size = new System.Drawing.Size(237, 21);
            this.f_akordowy2.ValueControl.TabIndex = 2;
            // 
            // f_magazynierzy2
            // 
            this.f_magazynierzy2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_magazynierzy2.Caption = "Magazynierzy:";
            this.f_magazynierzy2.CaptionWidth = 110F;
            this.f_magazynierzy2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazynierzy2.Error = false;
            this.f_magazynierzy2.LinkMode = false;
            this.f_magazynierzy2.Location = new System.Drawing.Point(1, 105);
            this.f_magazynierzy2.Margin = new System.Windows.Forms.Padding(0);
            this.f_magazynierzy2.Name = "f_magazynierzy2";
            this.f_magazynierzy2.OddRow = false;
            this.f_magazynierzy2.ReadOnly = true;
            this.f_magazynierzy2.Size = new System.Drawing.Size(298, 25);
            this.f_magazynierzy2.TabIndex = 4;
            this.f_magazynierzy2.TextBack = "";
            this.f_magazynierzy2.TylkoCyfry = false;
            this.f_magazynierzy2.Value = "";
            // 
            // f_magazynierzy2.ValueControl
            // 
            this.f_magazynierzy2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_magazynierzy2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazynierzy2.ValueControl.EditValue = "";
            this.f_magazynierzy2.ValueControl.Error = false;
            this.f_magazynierzy2.ValueControl.LinkMode = false;
            this.f_magazynierzy2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_magazynierzy2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_magazynierzy2.ValueControl.Name = "adText21";
            this.f_magazynierzy2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_magazynierzy2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_magazynierzy2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_magazynierzy2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_magazynierzy2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_magazynierzy2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_magazynierzy2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_magazynierzy2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_magazynierzy2.ValueControl.Properties.AutoHeight = false;
            this.f_magazynierzy2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_magazynierzy2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_magazynierzy2.ValueControl.Properties.ReadOnly = true;
            this.f_magazynierzy2.ValueControl.Size = new System.Drawing.Size(184, 21);
            this.f_magazynierzy2.ValueControl.TabIndex = 2;
            this.f_magazynierzy2.ValueControl.TextBack = "";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel5.Controls.Add(this.f_flaga, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.f_flagaUwaga, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(898, 105);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(351, 25);
            this.tableLayoutPanel5.TabIndex = 19;
            // 
            // f_flaga
            // 
            this.f_flaga.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_flaga.Caption = "Flaga:";
            this.f_flaga.CaptionControl.AutoSize = true;
            this.f_flaga.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_flaga.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_flaga.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_flaga.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_flaga.CaptionControl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.f_flaga.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_flaga.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_flaga.CaptionControl.Name = "adCaption1";
            this.f_flaga.CaptionControl.Size = new System.Drawing.Size(56, 16);
            this.f_flaga.CaptionControl.TabIndex = 1;
            this.f_flaga.CaptionControl.Text = "Flaga:";
            this.f_flaga.CaptionWidth = 60F;
            this.f_flaga.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_flaga.Enabled = false;
            this.f_flaga.Error = false;
            this.f_flaga.Location = new System.Drawing.Point(0, 0);
            this.f_flaga.Margin = new System.Windows.Forms.Padding(0);
            this.f_flaga.Name = "f_flaga";
            this.f_flaga.OddRow = false;
            this.f_flaga.ReadOnly = false;
            this.f_flaga.Size = new System.Drawing.Size(140, 25);
            this.f_flaga.TabIndex = 17;
            this.f_flaga.Value = null;
            // 
            // f_flaga.ValueControl
            // 
            this.f_flaga.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_flaga.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_flaga.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_flaga.ValueControl.Error = false;
            this.f_flaga.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_flaga.ValueControl.FormattingEnabled = true;
            this.f_flaga.ValueControl.Location = new System.Drawing.Point(62, 2);
            this.f_flaga.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_flaga.ValueControl.Name = "adList1";
            this.f_flaga.ValueControl.Size = new System.Drawing.Size(76, 21);
            this.f_flaga.ValueControl.TabIndex = 2;
            this.f_flaga.ValueControl.SelectedIndexChanged += new System.EventHandler(this.f_flaga_ValueControl_SelectedIndexChanged);
            // 
            // f_flaga.ValueDisabledControl
            // 
            this.f_flaga.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_flaga.ValueDisabledControl.Error = false;
            this.f_flaga.ValueDisabledControl.LinkMode = false;
            this.f_flaga.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            this.f_flaga.ValueDisabledControl.Name = "adText1";
            this.f_flaga.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_flaga.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_flaga.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_flaga.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_flaga.ValueDisabledControl.TabIndex = 3;
            this.f_flaga.ValueDisabledControl.TextBack = "";
            this.f_flaga.ValueDisabledControl.Visible = false;
            // 
            // f_flagaUwaga
            // 
            this.f_flagaUwaga.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_flagaUwaga.Caption = "Uwaga flagi:";
            this.f_flagaUwaga.CaptionWidth = 72F;
            this.f_flagaUwaga.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_flagaUwaga.Enabled = false;
            this.f_flagaUwaga.Error = false;
            this.f_flagaUwaga.LinkMode = false;
            this.f_flagaUwaga.Location = new System.Drawing.Point(140, 0);
            this.f_flagaUwaga.Margin = new System.Windows.Forms.Padding(0);
            this.f_flagaUwaga.Name = "f_flagaUwaga";
            this.f_flagaUwaga.OddRow = false;
            this.f_flagaUwaga.ReadOnly = false;
            this.f_flagaUwaga.Size = new System.Drawing.Size(211, 25);
            this.f_flagaUwaga.TabIndex = 18;
            this.f_flagaUwaga.TextBack = "";
            this.f_flagaUwaga.TylkoCyfry = false;
            this.f_flagaUwaga.Value = "";
            // 
            // f_flagaUwaga.ValueControl
            // 
            this.f_flagaUwaga.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_flagaUwaga.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_flagaUwaga.ValueControl.EditValue = "";
            this.f_flagaUwaga.ValueControl.Error = false;
            this.f_flagaUwaga.ValueControl.LinkMode = false;
            this.f_flagaUwaga.ValueControl.Location = new System.Drawing.Point(74, 2);
            this.f_flagaUwaga.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_flagaUwaga.ValueControl.Name = "adText21";
            this.f_flagaUwaga.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_flagaUwaga.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_flagaUwaga.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_flagaUwaga.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_flagaUwaga.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_flagaUwaga.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_flagaUwaga.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_flagaUwaga.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_flagaUwaga.ValueControl.Properties.AutoHeight = false;
            this.f_flagaUwaga.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_flagaUwaga.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_flagaUwaga.ValueControl.Size = new System.Drawing.Size(135, 21);
            this.f_flagaUwaga.ValueControl.TabIndex = 2;
            this.f_flagaUwaga.ValueControl.TextBack = "";
            this.f_flagaUwaga.ValueControl.TextChanged += new System.EventHandler(this.f_flagaUwaga_ValueControl_TextChanged);
            // 
            // f_produkcja
            // 
            this.f_produkcja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_produkcja.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_produkcja.Location = new System.Drawing.Point(2, 24);
            this.f_produkcja.Multiline = true;
            this.f_produkcja.Name = "f_produkcja";
            this.f_produkcja.Size = new System.Drawing.Size(1250, 130);
            this.f_produkcja.TabIndex = 0;
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl2.Location = new System.Drawing.Point(0, 237);
            this.xtraTabControl2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.xtraTabPage4;
            this.xtraTabControl2.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControl2.Size = new System.Drawing.Size(1254, 331);
            this.xtraTabControl2.TabIndex = 1;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage4,
            this.xtraTabPage5,
            this.xtraTabPage10,
            this.xtraTabPage14});
            this.xtraTabControl2.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl2_SelectedPageChanged);
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.groupControl4);
            this.xtraTabPage4.Image = global::Produkcja.Properties.Resources.M_ZaopatrzenieMD1;
            this.xtraTabPage4.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(1248, 291);
            this.xtraTabPage4.Text = "Wyrób gotowy oraz surowce";
            // 
            // groupControl4
            // 
            this.groupControl4.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl4.Appearance.Options.UseBackColor = true;
            this.groupControl4.Appearance.Options.UseFont = true;
            this.groupControl4.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.groupControl4.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.groupControl4.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl4.AppearanceCaption.Options.UseBackColor = true;
            this.groupControl4.AppearanceCaption.Options.UseFont = true;
            this.groupControl4.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.groupControl4.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.groupControl4.Controls.Add(this.tableLayoutPanel2);
            this.groupControl4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.groupControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl4.HasloWiki = "";
            this.groupControl4.Location = new System.Drawing.Point(0, 0);
            this.groupControl4.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl4.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(1248, 291);
            this.groupControl4.TabIndex = 0;
            this.groupControl4.Text = "Wyrób gotowy ";
            this.groupControl4.Zwiniety = false;
            this.groupControl4.ZwinOdwrotneIkony = false;
            this.groupControl4.ZwinRozwin = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.21597F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.78403F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tableLayoutPanel2.Controls.Add(this.f_symbol, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.adLabel17, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_kompletowNapis, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_zlecono, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_kompletow, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_komplet, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_kompletowNapis2, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_kompletow2, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.xtraTabControl3, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1244, 265);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // f_symbol
            // 
            this.f_symbol.AutoSize = true;
            this.f_symbol.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_symbol.Location = new System.Drawing.Point(3, 4);
            this.f_symbol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.f_symbol.Name = "f_symbol";
            this.f_symbol.Size = new System.Drawing.Size(129, 25);
            this.f_symbol.TabIndex = 0;
            this.f_symbol.Text = "MEMBRAMA 1-B rewewewweewr";
            // 
            // adLabel17
            // 
            this.adLabel17.AutoSize = true;
            this.adLabel17.Dock = System.Windows.Forms.DockStyle.Right;
            this.adLabel17.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel17.Location = new System.Drawing.Point(546, 0);
            this.adLabel17.Margin = new System.Windows.Forms.Padding(0);
            this.adLabel17.Name = "adLabel17";
            this.adLabel17.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.adLabel17.Size = new System.Drawing.Size(62, 29);
            this.adLabel17.TabIndex = 2;
            this.adLabel17.Text = "Zlecono:";
            // 
            // f_kompletowNapis
            // 
            this.f_kompletowNapis.AutoSize = true;
            this.f_kompletowNapis.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_kompletowNapis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kompletowNapis.Location = new System.Drawing.Point(1014, 0);
            this.f_kompletowNapis.Name = "f_kompletowNapis";
            this.f_kompletowNapis.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.f_kompletowNapis.Size = new System.Drawing.Size(81, 29);
            this.f_kompletowNapis.TabIndex = 4;
            this.f_kompletowNapis.Text = "Wykonano:";
            // 
            // f_zlecono
            // 
            this.f_zlecono.AutoSize = true;
            this.f_zlecono.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zlecono.Location = new System.Drawing.Point(611, 0);
            this.f_zlecono.Name = "f_zlecono";
            this.f_zlecono.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.f_zlecono.Size = new System.Drawing.Size(13, 24);
            this.f_zlecono.TabIndex = 3;
            this.f_zlecono.Text = "-";
            // 
            // f_kompletow
            // 
            this.f_kompletow.DecimalPlaces = 3;
            this.f_kompletow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kompletow.Enabled = false;
            this.f_kompletow.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kompletow.Location = new System.Drawing.Point(1099, 0);
            this.f_kompletow.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.f_kompletow.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.f_kompletow.Name = "f_kompletow";
            this.f_kompletow.Size = new System.Drawing.Size(144, 29);
            this.f_kompletow.TabIndex = 5;
            this.f_kompletow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_kompletow.ValueChanged += new System.EventHandler(this.f_kompletow_ValueChanged);
            // 
            // f_komplet
            // 
            this.f_komplet.AutoSize = true;
            this.f_komplet.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_komplet.Location = new System.Drawing.Point(183, 4);
            this.f_komplet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.f_komplet.Name = "f_komplet";
            this.f_komplet.Size = new System.Drawing.Size(241, 19);
            this.f_komplet.TabIndex = 1;
            this.f_komplet.Text = "MEMBRAMA 1-B rewewewweewr";
            // 
            // f_kompletowNapis2
            // 
            this.f_kompletowNapis2.AutoSize = true;
            this.f_kompletowNapis2.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_kompletowNapis2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kompletowNapis2.ForeColor = System.Drawing.Color.Maroon;
            this.f_kompletowNapis2.Location = new System.Drawing.Point(718, 0);
            this.f_kompletowNapis2.Name = "f_kompletowNapis2";
            this.f_kompletowNapis2.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.f_kompletowNapis2.Size = new System.Drawing.Size(110, 29);
            this.f_kompletowNapis2.TabIndex = 4;
            this.f_kompletowNapis2.Text = "Nie zdało testu:";
            this.f_kompletowNapis2.Visible = false;
            // 
            // f_kompletow2
            // 
            this.f_kompletow2.DecimalPlaces = 3;
            this.f_kompletow2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kompletow2.Enabled = false;
            this.f_kompletow2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kompletow2.Location = new System.Drawing.Point(832, 0);
            this.f_kompletow2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.f_kompletow2.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.f_kompletow2.Name = "f_kompletow2";
            this.f_kompletow2.Size = new System.Drawing.Size(143, 29);
            this.f_kompletow2.TabIndex = 5;
            this.f_kompletow2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_kompletow2.Visible = false;
            this.f_kompletow2.ValueChanged += new System.EventHandler(this.f_kompletow_ValueChanged);
            // 
            // xtraTabControl3
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.xtraTabControl3, 8);
            this.xtraTabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl3.Location = new System.Drawing.Point(3, 29);
            this.xtraTabControl3.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.xtraTabControl3.Name = "xtraTabControl3";
            this.xtraTabControl3.SelectedTabPage = this.xtraTabPage6;
            this.xtraTabControl3.Size = new System.Drawing.Size(1241, 236);
            this.xtraTabControl3.TabIndex = 6;
            this.xtraTabControl3.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage6,
            this.xtraTabPage12,
            this.xtraTabPage7,
            this.xtraTabPage8,
            this.xtraTabPage9,
            this.xtraTabPage11,
            this.xtraTabPage13});
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.f_grupaSurowce);
            this.xtraTabPage6.Image = global::Produkcja.Properties.Resources.M_Asortyment_MD;
            this.xtraTabPage6.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(1235, 196);
            this.xtraTabPage6.Text = "Zużyte surowce";
            // 
            // f_grupaSurowce
            // 
            this.f_grupaSurowce.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.f_grupaSurowce.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_grupaSurowce.Appearance.Options.UseBackColor = true;
            this.f_grupaSurowce.Appearance.Options.UseFont = true;
            this.f_grupaSurowce.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.f_grupaSurowce.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_grupaSurowce.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_grupaSurowce.AppearanceCaption.Options.UseBackColor = true;
            this.f_grupaSurowce.AppearanceCaption.Options.UseFont = true;
            this.f_grupaSurowce.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.f_grupaSurowce.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.f_grupaSurowce.Controls.Add(this.f_surowce);
            this.f_grupaSurowce.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_grupaSurowce.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_grupaSurowce.HasloWiki = "";
            this.f_grupaSurowce.Location = new System.Drawing.Point(0, 0);
            this.f_grupaSurowce.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_grupaSurowce.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_grupaSurowce.Margin = new System.Windows.Forms.Padding(1);
            this.f_grupaSurowce.Name = "f_grupaSurowce";
            this.f_grupaSurowce.Size = new System.Drawing.Size(1235, 196);
            this.f_grupaSurowce.TabIndex = 2;
            this.f_grupaSurowce.Text = "Zużyte surowce";
            this.f_grupaSurowce.Zwiniety = false;
            this.f_grupaSurowce.ZwinOdwrotneIkony = false;
            this.f_grupaSurowce.ZwinRozwin = false;
            // 
            // f_surowce
            // 
            this.f_surowce.AllowUserToAddRows = false;
            this.f_surowce.AllowUserToDeleteRows = false;
            this.f_surowce.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.f_surowce.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.f_surowce.ColumnHeadersHeight = 30;
            this.f_surowce.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.f_surowce.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewButtonColumn1,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewButtonColumn2,
            this.dataGridViewTextBoxColumn4});
        }

        // The production result shown and the product it made (set when the form loads a result).
        adBazaProdukcja.Encje.Produkcja produkcja;
        tordeTo.Encje.ITowarERP t_tw;

        // Controls that InitializeComponent creates.
        private System.Windows.Forms.WebBrowser f_podglad;
        private adKontrolki.Layout.adPoleDate f_dataRozpoczecia2;
        private adKontrolki.Layout.adPoleDate f_dataZakonczenia2;
        private System.Windows.Forms.NumericUpDown f_kompletow;
        private System.Windows.Forms.NumericUpDown f_kompletow2;
        private adKontrolki.Layout.adPoleText2 f_uwagipracownika2;
        private System.Windows.Forms.DataGridView f_odrzuty;
        private System.Windows.Forms.DataGridView f_surowce;
        private System.Windows.Forms.DataGridView f_wyroby;
        private System.Windows.Forms.DataGridView f_koszty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage9;
        private C_Palety c_Palety1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage11;
        private adKontrolki.adGrupa adGrupa4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn5;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage13;
        private adKontrolki.adGrupa adGrupa5;
        private Produkcja.Interfejs.Kontrolki.adPolaWlasne adPolaWlasne1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private adKontrolki.adGrupa adGrupa1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.SimpleButton f_edytujPrzerwę;
        private DevExpress.XtraEditors.SimpleButton f_wstawBloczek;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage10;
        private adKontrolki.adGrupa adGrupa3;
        private adKontrolki.GridScheme.adGridControl adGridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage14;
        private adKontrolki.adGrupa adGrupa6;
        private adKontrolki.adXtraTabControl f_pomiary;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton f_zmontuj;
        private DevExpress.XtraEditors.SimpleButton f_odakceptuj;
        private Produkcja.Interfejs.Kierownictwo.Asortyment.C_Demontaz c_Demontaz1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.GroupControl f_przetwarzanie;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.CheckBox f_etap1;
        private System.Windows.Forms.CheckBox f_etap2;
        private System.Windows.Forms.CheckBox f_etap3;
        private System.Windows.Forms.CheckBox f_etap4;
        private adKontrolki.adGrupa groupControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private adKontrolki.Layout.adPoleText2 f_status2;
        private adKontrolki.Layout.adPoleCheckBox f_modyfikowany2;
        private adKontrolki.Layout.adPoleText2 f_statusAWP2;
        private adKontrolki.Layout.adPoleDate f_dataAkceptacji2;
        private adKontrolki.Layout.adPoleDate f_dataModyfikacji2;
        private adKontrolki.Layout.adPoleText2 f_uwagaAWP2;
        private adKontrolki.Layout.adPoleText2 f_akceptujacy2;
        private adKontrolki.Layout.adPoleText2 f_modyfikujacy2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private adKontrolki.adGrupa groupControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private adKontrolki.Layout.adPoleText2 f_zlecenie2;
        private adKontrolki.Layout.adPoleText2 f_czasNormy2;
        private adKontrolki.Layout.adPoleText2 f_wariantNormy2;
        private adKontrolki.Layout.adPoleText2 f_pracownik2;
        private adKontrolki.Layout.adPoleText2 f_stacjaRobocza;
        private adKontrolki.Layout.adPoleText2 f_kierownik2;
        private adKontrolki.Layout.adPoleText2 f_procentNormy2;
        private adKontrolki.Layout.adPoleText2 f_rodzajPrzygotowania2;
        private adKontrolki.Layout.adPoleText2 f_hala2;
        private adKontrolki.Layout.adPoleText2 f_brygadzista2;
        private adKontrolki.Layout.adPoleText2 f_czasPracy2;
        private adKontrolki.Layout.adPoleText2 f_premiaCzasowa2;
        private adKontrolki.Layout.adPoleCheckBox f_akordowy2;
        private adKontrolki.Layout.adPoleText2 f_magazynierzy2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private adKontrolki.Layout.adPoleList f_flaga;
        private adKontrolki.Layout.adPoleText2 f_flagaUwaga;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private adKontrolki.adGrupa groupControl4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private adKontrolki.adGrupa f_grupaSurowce;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage12;
        private adKontrolki.adGrupa f_grupaWyroby;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private adKontrolki.adGrupa f_grupaOdrzuty;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        private adKontrolki.adGrupa adGrupa2;
        private System.Windows.Forms.DataGridView f_dodatkowe;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private DevExpress.XtraEditors.SimpleButton f_akceptuj;
        private DevExpress.XtraEditors.SimpleButton f_modyfikacja;
        private DevExpress.XtraEditors.SimpleButton f_podgladPrzygotowania;
        private DevExpress.XtraEditors.SimpleButton f_wydrukuj;
        private System.Windows.Forms.TextBox f_produkcja;
        private System.Windows.Forms.Label f_symbol;
        private adKontrolki.GridScheme.adLabel adLabel17;
        private adKontrolki.GridScheme.adLabel f_kompletowNapis;
        private adKontrolki.GridScheme.adLabel f_zlecono;
        private System.Windows.Forms.Label f_komplet;
        private adKontrolki.GridScheme.adLabel f_kompletowNapis2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewButtonColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewButtonColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
    }
}
