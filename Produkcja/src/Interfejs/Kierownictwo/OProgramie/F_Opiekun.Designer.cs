namespace Produkcja.Interfejs.Kierownictwo.OProgramie
{
    partial class F_Opiekun
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Opiekun));
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.f_ok = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_email = new System.Windows.Forms.TextBox();
            this.adLabel9 = new adKontrolki.GridScheme.adLabel();
            this.adLabel5 = new adKontrolki.GridScheme.adLabel();
            this.adLabel7 = new adKontrolki.GridScheme.adLabel();
            this.adLabel8 = new adKontrolki.GridScheme.adLabel();
            this.adLabel1 = new adKontrolki.GridScheme.adLabel();
            this.adLabel2 = new adKontrolki.GridScheme.adLabel();
            this.adLabel3 = new adKontrolki.GridScheme.adLabel();
            this.adLabel4 = new adKontrolki.GridScheme.adLabel();
            this.adLabel6 = new adKontrolki.GridScheme.adLabel();
            this.f_nazwa = new System.Windows.Forms.TextBox();
            this.f_adres = new System.Windows.Forms.TextBox();
            this.f_kod = new System.Windows.Forms.TextBox();
            this.f_tel1 = new System.Windows.Forms.TextBox();
            this.f_www = new System.Windows.Forms.TextBox();
            this.f_nip = new System.Windows.Forms.TextBox();
            this.f_tel2 = new System.Windows.Forms.TextBox();
            this.f_miasto = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // adGrupa1
            // 
            this.adGrupa1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.Appearance.Options.UseBackColor = true;
            this.adGrupa1.Appearance.Options.UseFont = true;
            this.adGrupa1.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.adGrupa1.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.adGrupa1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa1.AppearanceCaption.Options.UseFont = true;
            this.adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.adGrupa1.Controls.Add(this.f_ok);
            this.adGrupa1.Controls.Add(this.tableLayoutPanel3);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(684, 201);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "adGrupa1";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // f_ok
            // 
            this.f_ok.Location = new System.Drawing.Point(287, 166);
            this.f_ok.Name = "f_ok";
            this.f_ok.Size = new System.Drawing.Size(110, 23);
            this.f_ok.TabIndex = 9;
            this.f_ok.Text = "OK";
            this.f_ok.UseVisualStyleBackColor = true;
            this.f_ok.Click += new System.EventHandler(this.f_ok_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel3.Controls.Add(this.f_email, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.adLabel9, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.adLabel5, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.adLabel7, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.adLabel8, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.adLabel1, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.adLabel2, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.adLabel3, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.adLabel4, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.adLabel6, 2, 4);
            this.tableLayoutPanel3.Controls.Add(this.f_nazwa, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_adres, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.f_kod, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.f_tel1, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.f_www, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.f_nip, 3, 4);
            this.tableLayoutPanel3.Controls.Add(this.f_tel2, 3, 3);
            this.tableLayoutPanel3.Controls.Add(this.f_miasto, 3, 1);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(5, 27);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(674, 132);
            this.tableLayoutPanel3.TabIndex = 8;
            // 
            // f_email
            // 
            this.f_email.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_email.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_email.Location = new System.Drawing.Point(473, 53);
            this.f_email.Name = "f_email";
            this.f_email.Size = new System.Drawing.Size(198, 22);
            this.f_email.TabIndex = 3;
            // 
            // adLabel9
            // 
            this.adLabel9.AutoSize = true;
            this.adLabel9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel9.Location = new System.Drawing.Point(339, 50);
            this.adLabel9.Name = "adLabel9";
            this.adLabel9.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.adLabel9.Size = new System.Drawing.Size(46, 19);
            this.adLabel9.TabIndex = 2;
            this.adLabel9.Text = "eMail:";
            // 
            // adLabel5
            // 
            this.adLabel5.AutoSize = true;
            this.adLabel5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel5.Location = new System.Drawing.Point(3, 0);
            this.adLabel5.Name = "adLabel5";
            this.adLabel5.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.adLabel5.Size = new System.Drawing.Size(55, 19);
            this.adLabel5.TabIndex = 0;
            this.adLabel5.Text = "Nazwa:";
            // 
            // adLabel7
            // 
            this.adLabel7.AutoSize = true;
            this.adLabel7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel7.Location = new System.Drawing.Point(3, 25);
            this.adLabel7.Name = "adLabel7";
            this.adLabel7.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.adLabel7.Size = new System.Drawing.Size(52, 19);
            this.adLabel7.TabIndex = 0;
            this.adLabel7.Text = "Adres:";
            // 
            // adLabel8
            // 
            this.adLabel8.AutoSize = true;
            this.adLabel8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel8.Location = new System.Drawing.Point(339, 25);
            this.adLabel8.Name = "adLabel8";
            this.adLabel8.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.adLabel8.Size = new System.Drawing.Size(56, 19);
            this.adLabel8.TabIndex = 0;
            this.adLabel8.Text = "Miasto:";
            // 
            // adLabel1
            // 
            this.adLabel1.AutoSize = true;
            this.adLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel1.Location = new System.Drawing.Point(3, 50);
            this.adLabel1.Name = "adLabel1";
            this.adLabel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.adLabel1.Size = new System.Drawing.Size(104, 19);
            this.adLabel1.TabIndex = 0;
            this.adLabel1.Text = "Kod pocztowy:";
            // 
            // adLabel2
            // 
            this.adLabel2.AutoSize = true;
            this.adLabel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel2.Location = new System.Drawing.Point(3, 75);
            this.adLabel2.Name = "adLabel2";
            this.adLabel2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.adLabel2.Size = new System.Drawing.Size(72, 19);
            this.adLabel2.TabIndex = 0;
            this.adLabel2.Text = "Telefon 1:";
            // 
            // adLabel3
            // 
            this.adLabel3.AutoSize = true;
            this.adLabel3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel3.Location = new System.Drawing.Point(339, 75);
            this.adLabel3.Name = "adLabel3";
            this.adLabel3.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.adLabel3.Size = new System.Drawing.Size(72, 19);
            this.adLabel3.TabIndex = 0;
            this.adLabel3.Text = "Telefon 2:";
            // 
            // adLabel4
            // 
            this.adLabel4.AutoSize = true;
            this.adLabel4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel4.Location = new System.Drawing.Point(3, 100);
            this.adLabel4.Name = "adLabel4";
            this.adLabel4.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.adLabel4.Size = new System.Drawing.Size(52, 19);
            this.adLabel4.TabIndex = 0;
            this.adLabel4.Text = "WWW:";
            // 
            // adLabel6
            // 
            this.adLabel6.AutoSize = true;
            this.adLabel6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel6.Location = new System.Drawing.Point(339, 100);
            this.adLabel6.Name = "adLabel6";
            this.adLabel6.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.adLabel6.Size = new System.Drawing.Size(34, 19);
            this.adLabel6.TabIndex = 0;
            this.adLabel6.Text = "NIP:";
            // 
            // f_nazwa
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.f_nazwa, 3);
            this.f_nazwa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_nazwa.Location = new System.Drawing.Point(137, 3);
            this.f_nazwa.Name = "f_nazwa";
            this.f_nazwa.Size = new System.Drawing.Size(534, 22);
            this.f_nazwa.TabIndex = 1;
            // 
            // f_adres
            // 
            this.f_adres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_adres.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_adres.Location = new System.Drawing.Point(137, 28);
            this.f_adres.Name = "f_adres";
            this.f_adres.Size = new System.Drawing.Size(196, 22);
            this.f_adres.TabIndex = 1;
            // 
            // f_kod
            // 
            this.f_kod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kod.Location = new System.Drawing.Point(137, 53);
            this.f_kod.Name = "f_kod";
            this.f_kod.Size = new System.Drawing.Size(100, 22);
            this.f_kod.TabIndex = 1;
            // 
            // f_tel1
            // 
            this.f_tel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_tel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_tel1.Location = new System.Drawing.Point(137, 78);
            this.f_tel1.Name = "f_tel1";
            this.f_tel1.Size = new System.Drawing.Size(196, 22);
            this.f_tel1.TabIndex = 1;
            // 
            // f_www
            // 
            this.f_www.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.f_www.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_www.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_www.Location = new System.Drawing.Point(137, 103);
            this.f_www.Name = "f_www";
            this.f_www.Size = new System.Drawing.Size(196, 22);
            this.f_www.TabIndex = 1;
            // 
            // f_nip
            // 
            this.f_nip.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.f_nip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_nip.Location = new System.Drawing.Point(473, 103);
            this.f_nip.Name = "f_nip";
            this.f_nip.Size = new System.Drawing.Size(198, 22);
            this.f_nip.TabIndex = 1;
            // 
            // f_tel2
            // 
            this.f_tel2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.f_tel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_tel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_tel2.Location = new System.Drawing.Point(473, 78);
            this.f_tel2.Name = "f_tel2";
            this.f_tel2.Size = new System.Drawing.Size(198, 22);
            this.f_tel2.TabIndex = 1;
            // 
            // f_miasto
            // 
            this.f_miasto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_miasto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_miasto.Location = new System.Drawing.Point(473, 28);
            this.f_miasto.Name = "f_miasto";
            this.f_miasto.Size = new System.Drawing.Size(198, 22);
            this.f_miasto.TabIndex = 1;
            // 
            // F_Opiekun
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(684, 201);
            this.Controls.Add(this.adGrupa1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(700, 240);
            this.MinimumSize = new System.Drawing.Size(700, 240);
            this.Name = "F_Opiekun";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Opiekun";
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }

        private adKontrolki.adGrupa adGrupa1;
        private System.Windows.Forms.Button f_ok;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TextBox f_email;
        private adKontrolki.GridScheme.adLabel adLabel9;
        private adKontrolki.GridScheme.adLabel adLabel5;
        private adKontrolki.GridScheme.adLabel adLabel7;
        private adKontrolki.GridScheme.adLabel adLabel8;
        private adKontrolki.GridScheme.adLabel adLabel1;
        private adKontrolki.GridScheme.adLabel adLabel2;
        private adKontrolki.GridScheme.adLabel adLabel3;
        private adKontrolki.GridScheme.adLabel adLabel4;
        private adKontrolki.GridScheme.adLabel adLabel6;
        private System.Windows.Forms.TextBox f_nazwa;
        private System.Windows.Forms.TextBox f_adres;
        private System.Windows.Forms.TextBox f_kod;
        private System.Windows.Forms.TextBox f_tel1;
        private System.Windows.Forms.TextBox f_www;
        private System.Windows.Forms.TextBox f_nip;
        private System.Windows.Forms.TextBox f_tel2;
        private System.Windows.Forms.TextBox f_miasto;
    }
}
