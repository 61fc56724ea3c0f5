namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    partial class F_Paleta
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Paleta));
            this.f_uwagipracownika2.Margin = new System.Windows.Forms.Padding(0);
            this.f_uwagipracownika2.Name = "f_uwagipracownika2";
            this.f_uwagipracownika2.OddRow = true;
            this.f_uwagipracownika2.ReadOnly = true;
            this.f_uwagipracownika2.Size = new System.Drawing.Size(1035, 25);
            this.f_uwagipracownika2.TabIndex = 1;
            this.f_uwagipracownika2.TextBack = "";
            this.f_uwagipracownika2.TylkoCyfry = false;
            this.f_uwagipracownika2.Value = "";
            this.f_uwagipracownika2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_uwagipracownika2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagipracownika2.ValueControl.EditValue = "";
            this.f_uwagipracownika2.ValueControl.Error = false;
            this.f_uwagipracownika2.ValueControl.LinkMode = false;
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
            this.f_uwagipracownika2.ValueControl.Size = new System.Drawing.Size(921, 21);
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
            this.f_hala2.Location = new System.Drawing.Point(346, 131);
            this.f_hala2.Margin = new System.Windows.Forms.Padding(0);
            this.f_hala2.Name = "f_hala2";
            this.f_hala2.OddRow = true;
            this.f_hala2.ReadOnly = true;
            this.f_hala2.Size = new System.Drawing.Size(344, 25);
            this.f_hala2.TabIndex = 3;
            this.f_hala2.TextBack = "";
            this.f_hala2.TylkoCyfry = false;
            this.f_hala2.Value = "";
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
            this.f_hala2.ValueControl.Size = new System.Drawing.Size(230, 21);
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
            this.f_brygadzista2.Location = new System.Drawing.Point(346, 27);
            this.f_brygadzista2.Margin = new System.Windows.Forms.Padding(0);
            this.f_brygadzista2.Name = "f_brygadzista2";
            this.f_brygadzista2.OddRow = true;
            this.f_brygadzista2.ReadOnly = true;
            this.f_brygadzista2.Size = new System.Drawing.Size(344, 25);
            this.f_brygadzista2.TabIndex = 7;
            this.f_brygadzista2.TextBack = "";
            this.f_brygadzista2.TylkoCyfry = false;
            this.f_brygadzista2.Value = "";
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
            this.f_brygadzista2.ValueControl.Size = new System.Drawing.Size(230, 21);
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
            this.f_czasPracy2.Location = new System.Drawing.Point(691, 53);
            this.f_czasPracy2.Margin = new System.Windows.Forms.Padding(0);
            this.f_czasPracy2.Name = "f_czasPracy2";
            this.f_czasPracy2.OddRow = false;
            this.f_czasPracy2.ReadOnly = true;
            this.f_czasPracy2.Size = new System.Drawing.Size(345, 25);
            this.f_czasPracy2.TabIndex = 10;
            this.f_czasPracy2.TextBack = "";
            this.f_czasPracy2.TylkoCyfry = false;
            this.f_czasPracy2.Value = "";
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
            this.f_czasPracy2.ValueControl.Size = new System.Drawing.Size(231, 21);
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
            this.f_premiaCzasowa2.Location = new System.Drawing.Point(691, 105);
            this.f_premiaCzasowa2.Margin = new System.Windows.Forms.Padding(0);
            this.f_premiaCzasowa2.Name = "f_premiaCzasowa2";
            this.f_premiaCzasowa2.OddRow = false;
            this.f_premiaCzasowa2.ReadOnly = true;
            this.f_premiaCzasowa2.Size = new System.Drawing.Size(345, 25);
            this.f_premiaCzasowa2.TabIndex = 13;
            this.f_premiaCzasowa2.TextBack = "";
            this.f_premiaCzasowa2.TylkoCyfry = false;
            this.f_premiaCzasowa2.Value = "";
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
            this.f_premiaCzasowa2.ValueControl.Size = new System.Drawing.Size(231, 21);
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
            this.f_akordowy2.Location = new System.Drawing.Point(691, 79);
            this.f_akordowy2.Margin = new System.Windows.Forms.Padding(0);
            this.f_akordowy2.Name = "f_akordowy2";
            this.f_akordowy2.OddRow = true;
            this.f_akordowy2.ReadOnly = true;
            this.f_akordowy2.Size = new System.Drawing.Size(345, 25);
            this.f_akordowy2.TabIndex = 16;
            this.f_akordowy2.TrueText = "(tak)";
            this.f_akordowy2.Value = false;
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
            this.f_akordowy2.ValueControl.Size = new System.Drawing.Size(231, 21);
            this.f_akordowy2.ValueControl.TabIndex = 2;
            // 
            // f_magazynierzy2
            // 
            this.f_magazynierzy2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_magazynierzy2.Caption = "Magazynierzy:";
            this.f_magazynierzy2.CaptionWidth = 110F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_magazynierzy2, 2);
            this.f_magazynierzy2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazynierzy2.Error = false;
            this.f_magazynierzy2.LinkMode = false;
            this.f_magazynierzy2.Location = new System.Drawing.Point(1, 157);
            this.f_magazynierzy2.Margin = new System.Windows.Forms.Padding(0);
            this.f_magazynierzy2.Name = "f_magazynierzy2";
            this.f_magazynierzy2.OddRow = false;
            this.f_magazynierzy2.ReadOnly = true;
            this.f_magazynierzy2.Size = new System.Drawing.Size(689, 25);
            this.f_magazynierzy2.TabIndex = 4;
            this.f_magazynierzy2.TextBack = "";
            this.f_magazynierzy2.TylkoCyfry = false;
            this.f_magazynierzy2.Value = "";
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
            this.f_magazynierzy2.ValueControl.Size = new System.Drawing.Size(575, 21);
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
            this.tableLayoutPanel5.Location = new System.Drawing.Point(691, 157);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(345, 25);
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
            this.f_flaga.Size = new System.Drawing.Size(138, 25);
            this.f_flaga.TabIndex = 17;
            this.f_flaga.Value = null;
            this.f_flaga.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_flaga.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_flaga.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_flaga.ValueControl.Error = false;
            this.f_flaga.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_flaga.ValueControl.FormattingEnabled = true;
            this.f_flaga.ValueControl.Location = new System.Drawing.Point(62, 2);
            this.f_flaga.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_flaga.ValueControl.Name = "adList1";
            this.f_flaga.ValueControl.Size = new System.Drawing.Size(74, 22);
            this.f_flaga.ValueControl.TabIndex = 2;
            // 
            // adText1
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
            this.f_flagaUwaga.Location = new System.Drawing.Point(138, 0);
            this.f_flagaUwaga.Margin = new System.Windows.Forms.Padding(0);
            this.f_flagaUwaga.Name = "f_flagaUwaga";
            this.f_flagaUwaga.OddRow = false;
            this.f_flagaUwaga.ReadOnly = false;
            this.f_flagaUwaga.Size = new System.Drawing.Size(207, 25);
            this.f_flagaUwaga.TabIndex = 18;
            this.f_flagaUwaga.TextBack = "";
            this.f_flagaUwaga.TylkoCyfry = false;
            this.f_flagaUwaga.Value = "";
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
            this.f_flagaUwaga.ValueControl.Size = new System.Drawing.Size(131, 21);
            this.f_flagaUwaga.ValueControl.TabIndex = 2;
            this.f_flagaUwaga.ValueControl.TextBack = "";
            // 
            // f_zlecenie2
            // 
            this.f_zlecenie2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_zlecenie2.Caption = "Zlecenie:";
            this.f_zlecenie2.CaptionWidth = 110F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_zlecenie2, 3);
            this.f_zlecenie2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zlecenie2.Error = false;
            this.f_zlecenie2.LinkMode = false;
            this.f_zlecenie2.Location = new System.Drawing.Point(1, 1);
            this.f_zlecenie2.Margin = new System.Windows.Forms.Padding(0);
            this.f_zlecenie2.Name = "f_zlecenie2";
            this.f_zlecenie2.OddRow = false;
            this.f_zlecenie2.ReadOnly = true;
            this.f_zlecenie2.Size = new System.Drawing.Size(1035, 25);
            this.f_zlecenie2.TabIndex = 5;
            this.f_zlecenie2.TextBack = "";
            this.f_zlecenie2.TylkoCyfry = false;
            this.f_zlecenie2.Value = "";
            this.f_zlecenie2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_zlecenie2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zlecenie2.ValueControl.EditValue = "";
            this.f_zlecenie2.ValueControl.Error = false;
            this.f_zlecenie2.ValueControl.LinkMode = false;
            this.f_zlecenie2.ValueControl.Location = new System.Drawing.Point(112, 2);
            this.f_zlecenie2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_zlecenie2.ValueControl.Name = "adText21";
            this.f_zlecenie2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_zlecenie2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_zlecenie2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_zlecenie2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_zlecenie2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_zlecenie2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_zlecenie2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_zlecenie2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_zlecenie2.ValueControl.Properties.AutoHeight = false;
            this.f_zlecenie2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_zlecenie2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_zlecenie2.ValueControl.Properties.ReadOnly = true;
            this.f_zlecenie2.ValueControl.Size = new System.Drawing.Size(921, 21);
            this.f_zlecenie2.ValueControl.TabIndex = 2;
            this.f_zlecenie2.ValueControl.TextBack = "";
            // 
            // f_produkcja
            // 
            this.f_produkcja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_produkcja.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_produkcja.Location = new System.Drawing.Point(2, 24);
            this.f_produkcja.Multiline = true;
            this.f_produkcja.Name = "f_produkcja";
            this.f_produkcja.Size = new System.Drawing.Size(1037, 340);
            this.f_produkcja.TabIndex = 0;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.adGrupa3);
            this.xtraTabPage3.Image = global::Produkcja.Properties.Resources.M_StanowiskaMD;
            this.xtraTabPage3.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(1041, 366);
            this.xtraTabPage3.Text = "Udziały pracowników";
            // 
            // adGrupa3
            // 
            this.adGrupa3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa3.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa3.Appearance.Options.UseBackColor = true;
            this.adGrupa3.Appearance.Options.UseFont = true;
            this.adGrupa3.AppearanceCaption.BackColor = System.Drawing.Color.Olive;
            this.adGrupa3.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.adGrupa3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa3.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa3.AppearanceCaption.Options.UseFont = true;
            this.adGrupa3.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa3.CaptionKolor = adKontrolki.ZestawKolorow.Zolty;
            this.adGrupa3.Controls.Add(this.adGridControl1);
            this.adGrupa3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa3.HasloWiki = "";
            this.adGrupa3.Location = new System.Drawing.Point(0, 0);
            this.adGrupa3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa3.Name = "adGrupa3";
            this.adGrupa3.Size = new System.Drawing.Size(1041, 366);
            this.adGrupa3.TabIndex = 2;
            this.adGrupa3.Text = "Udziały pracowników";
            this.adGrupa3.Zwiniety = false;
            this.adGrupa3.ZwinOdwrotneIkony = false;
            this.adGrupa3.ZwinRozwin = false;
            // 
            // adGridControl1
            // 
            this.adGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGridControl1.GridButton = null;
            this.adGridControl1.Location = new System.Drawing.Point(2, 24);
            this.adGridControl1.LookAndFeel.SkinName = "Office 2010 Silver";
            this.adGridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGridControl1.MainView = this.gridView1;
            this.adGridControl1.Name = "adGridControl1";
            this.adGridControl1.PodlaczoneFiltry = ((System.Collections.Generic.Dictionary<int, adKontrolki.GridScheme.adFiltr>)(resources.GetObject("adGridControl1.PodlaczoneFiltry")));
            this.adGridControl1.Size = new System.Drawing.Size(1037, 340);
            this.adGridControl1.TabIndex = 0;
            this.adGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.adGridControl1.ZaladujListe += new System.EventHandler(this.adGridControl1_ZaladujListe);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridView1.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.gridView1.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.gridView1.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this.gridView1.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridView1.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridView1.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridView1.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridView1.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.gridView1.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.gridView1.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this.gridView1.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridView1.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridView1.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridView1.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.Empty.Options.UseBackColor = true;
            this.gridView1.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gridView1.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gridView1.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gridView1.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView1.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridView1.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridView1.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.gridView1.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.gridView1.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gridView1.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridView1.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridView1.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridView1.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridView1.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.gridView1.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.gridView1.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gridView1.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridView1.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridView1.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridView1.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.gridView1.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.gridView1.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView1.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridView1.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.gridView1.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridView1.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView1.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.gridView1.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.gridView1.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridView1.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridView1.Appearance.GroupButton.Options.UseForeColor = true;
            this.gridView1.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.gridView1.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.gridView1.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridView1.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridView1.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridView1.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.gridView1.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.gridView1.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.gridView1.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.GroupPanel.Options.UseFont = true;
            this.gridView1.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridView1.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.gridView1.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView1.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridView1.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.gridView1.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.gridView1.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridView1.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gridView1.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView1.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView1.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.gridView1.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridView1.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.gridView1.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.gridView1.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView1.Appearance.OddRow.Options.UseForeColor = true;
            this.gridView1.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.gridView1.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
            this.gridView1.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(128)))), ((int)(((byte)(151)))));
            this.gridView1.Appearance.Preview.Options.UseBackColor = true;
            this.gridView1.Appearance.Preview.Options.UseForeColor = true;
            this.gridView1.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.Row.ForeColor = System.Drawing.Color.Black;
        }
    }
}
