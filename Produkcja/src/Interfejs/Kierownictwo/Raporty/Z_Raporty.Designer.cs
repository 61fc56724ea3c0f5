namespace Produkcja.Interfejs.Kierownictwo.Raporty
{
    partial class Z_Raporty
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl14 = new adKontrolki.adGrupa();
            this.panel1 = new System.Windows.Forms.Panel();
            this.f_Ra_tab = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl14)).BeginInit();
            this.groupControl14.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.groupControl14, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1213, 567);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupControl14
            // 
            this.groupControl14.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupControl14.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl14.Appearance.Options.UseBackColor = true;
            this.groupControl14.Appearance.Options.UseFont = true;
            this.groupControl14.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.groupControl14.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.groupControl14.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl14.AppearanceCaption.Options.UseBackColor = true;
            this.groupControl14.AppearanceCaption.Options.UseFont = true;
            this.groupControl14.CaptionImage = global::Produkcja.Properties.Resources.M_RaportyM;
            this.groupControl14.CaptionImageLocation = DevExpress.Utils.GroupElementLocation.BeforeText;
            this.groupControl14.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.groupControl14.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.groupControl14.Controls.Add(this.panel1);
            this.groupControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl14.HasloWiki = "Zakładka_raporty";
            this.groupControl14.Location = new System.Drawing.Point(3, 3);
            this.groupControl14.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl14.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl14.Name = "groupControl14";
            this.groupControl14.Size = new System.Drawing.Size(1207, 561);
            this.groupControl14.TabIndex = 5;
            this.groupControl14.Text = "Raporty";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.f_Ra_tab);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1203, 530);
            this.panel1.TabIndex = 0;
            // 
            // f_Ra_tab
            // 
            this.f_Ra_tab.ColumnCount = 2;
            this.f_Ra_tab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.f_Ra_tab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.f_Ra_tab.Dock = System.Windows.Forms.DockStyle.Top;
            this.f_Ra_tab.Location = new System.Drawing.Point(0, 0);
            this.f_Ra_tab.Name = "f_Ra_tab";
            this.f_Ra_tab.RowCount = 2;
            this.f_Ra_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.f_Ra_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.f_Ra_tab.Size = new System.Drawing.Size(1203, 100);
            this.f_Ra_tab.TabIndex = 0;
            // 
            // Z_Raporty
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Z_Raporty";
            this.Size = new System.Drawing.Size(1213, 567);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl14)).EndInit();
            this.groupControl14.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adGrupa groupControl14;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel f_Ra_tab;
    }
}
