using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Produkcja.Interfejs.Kierownictwo.Pracownicy
{
    partial class F_Pracownik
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

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartość w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Pracownik));
            this.f_naglowek = new adKontrolki.adGrupa();
            this.f_rodzajEwidencji = new System.Windows.Forms.ComboBox();
            this.f_hamronogramy = new System.Windows.Forms.ComboBox();
            this.f_stacje = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.f_identyfikator = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.f_pin2 = new System.Windows.Forms.TextBox();
            this.f_pin1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.f_aktywny = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.f_nazwisko = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.f_pesel = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.f_imię = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            this.ep = new Produkcja.MyErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).BeginInit();
            this.f_naglowek.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ep)).BeginInit();
            this.SuspendLayout();
            // 
            // f_naglowek
            // 
            this.f_naglowek.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.f_naglowek.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_naglowek.Appearance.Options.UseBackColor = true;
            this.f_naglowek.Appearance.Options.UseFont = true;
            this.f_naglowek.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.f_naglowek.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_naglowek.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_naglowek.AppearanceCaption.Options.UseBackColor = true;
            this.f_naglowek.AppearanceCaption.Options.UseFont = true;
            this.f_naglowek.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.f_naglowek.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.f_naglowek.Controls.Add(this.f_rodzajEwidencji);
            this.f_naglowek.Controls.Add(this.f_hamronogramy);
            this.f_naglowek.Controls.Add(this.f_stacje);
            this.f_naglowek.Controls.Add(this.pictureBox1);
            this.f_naglowek.Controls.Add(this.f_identyfikator);
            this.f_naglowek.Controls.Add(this.label6);
            this.f_naglowek.Controls.Add(this.f_pin2);
            this.f_naglowek.Controls.Add(this.f_pin1);
            this.f_naglowek.Controls.Add(this.label5);
            this.f_naglowek.Controls.Add(this.f_aktywny);
            this.f_naglowek.Controls.Add(this.label10);
            this.f_naglowek.Controls.Add(this.label9);
            this.f_naglowek.Controls.Add(this.label7);
            this.f_naglowek.Controls.Add(this.f_nazwisko);
            this.f_naglowek.Controls.Add(this.label2);
            this.f_naglowek.Controls.Add(this.f_pesel);
            this.f_naglowek.Controls.Add(this.label8);
            this.f_naglowek.Controls.Add(this.f_imię);
            this.f_naglowek.Controls.Add(this.label1);
            this.f_naglowek.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_naglowek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_naglowek.HasloWiki = "Okno_pracownik";
            this.f_naglowek.Location = new System.Drawing.Point(3, 3);
            this.f_naglowek.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_naglowek.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_naglowek.Name = "f_naglowek";
            this.f_naglowek.Size = new System.Drawing.Size(778, 300);
            this.f_naglowek.TabIndex = 0;
            this.f_naglowek.Text = "Dane nowego pracownika";
            // 
            // f_rodzajEwidencji
            // 
            this.f_rodzajEwidencji.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_rodzajEwidencji.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_rodzajEwidencji.FormattingEnabled = true;
            this.f_rodzajEwidencji.Location = new System.Drawing.Point(206, 240);
            this.f_rodzajEwidencji.Name = "f_rodzajEwidencji";
            this.f_rodzajEwidencji.Size = new System.Drawing.Size(182, 24);
            this.f_rodzajEwidencji.TabIndex = 18;
            this.f_rodzajEwidencji.SelectedIndexChanged += new System.EventHandler(this.f_rodzajEwidencji_SelectedIndexChanged);
            // 
            // f_hamronogramy
            // 
            this.f_hamronogramy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_hamronogramy.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_hamronogramy.FormattingEnabled = true;
            this.f_hamronogramy.Location = new System.Drawing.Point(519, 267);
            this.f_hamronogramy.Name = "f_hamronogramy";
            this.f_hamronogramy.Size = new System.Drawing.Size(175, 24);
            this.f_hamronogramy.TabIndex = 18;
            // 
            // f_stacje
            // 
            this.f_stacje.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_stacje.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_stacje.FormattingEnabled = true;
            this.f_stacje.Location = new System.Drawing.Point(206, 198);
            this.f_stacje.Name = "f_stacje";
            this.f_stacje.Size = new System.Drawing.Size(182, 24);
            this.f_stacje.TabIndex = 18;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = global::Produkcja.Properties.Resources.worker;
            this.pictureBox1.Location = new System.Drawing.Point(673, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Padding = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Size = new System.Drawing.Size(100, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // f_identyfikator
            // 
            this.f_identyfikator.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_identyfikator.Location = new System.Drawing.Point(111, 73);
            this.f_identyfikator.MaxLength = 4;
            this.f_identyfikator.Name = "f_identyfikator";
            this.f_identyfikator.Size = new System.Drawing.Size(55, 23);
            this.f_identyfikator.TabIndex = 5;
            this.f_identyfikator.TextChanged += new System.EventHandler(this.f_identyfikator_TextChanged);
            this.f_identyfikator.Validating += new System.ComponentModel.CancelEventHandler(this.f_identyfikator_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(9, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 16);
            this.label6.TabIndex = 4;
            this.label6.Text = "Identyfikator:";
            // 
            // f_pin2
            // 
            this.f_pin2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_pin2.Location = new System.Drawing.Point(342, 100);
            this.f_pin2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.f_pin2.MaxLength = 4;
            this.f_pin2.Name = "f_pin2";
            this.f_pin2.PasswordChar = '*';
            this.f_pin2.Size = new System.Drawing.Size(100, 23);
            this.f_pin2.TabIndex = 8;
            this.f_pin2.Validating += new System.ComponentModel.CancelEventHandler(this.f_pin2_Validating);
            // 
            // f_pin1
            // 
            this.f_pin1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_pin1.Location = new System.Drawing.Point(342, 73);
            this.f_pin1.MaxLength = 4;
            this.f_pin1.Name = "f_pin1";
            this.f_pin1.PasswordChar = '*';
            this.f_pin1.Size = new System.Drawing.Size(100, 23);
            this.f_pin1.TabIndex = 7;
            this.f_pin1.Validating += new System.ComponentModel.CancelEventHandler(this.f_pin1_Validating);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(270, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 16);
            this.label5.TabIndex = 6;
            this.label5.Text = "PIN:";
            // 
            // f_aktywny
            // 
            this.f_aktywny.AutoSize = true;
            this.f_aktywny.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.f_aktywny.Checked = true;
            this.f_aktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.f_aktywny.Enabled = false;
            this.f_aktywny.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_aktywny.Location = new System.Drawing.Point(9, 107);
            this.f_aktywny.Name = "f_aktywny";
            this.f_aktywny.Size = new System.Drawing.Size(74, 20);
            this.f_aktywny.TabIndex = 9;
            this.f_aktywny.Text = "Aktywny";
            this.f_aktywny.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label10.Location = new System.Drawing.Point(9, 243);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(191, 16);
            this.label10.TabIndex = 17;
            this.label10.Text = "Rodzaj ewidencji czasów pracy:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.Location = new System.Drawing.Point(358, 270);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(163, 16);
            this.label9.TabIndex = 17;
            this.label9.Text = "Harmonogram pracy firmy:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(11, 206);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(155, 16);
            this.label7.TabIndex = 17;
            this.label7.Text = "Domyślna stacja robocza:";
            // 
            // f_nazwisko
            // 
            this.f_nazwisko.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_nazwisko.Location = new System.Drawing.Point(342, 44);
            this.f_nazwisko.Name = "f_nazwisko";
            this.f_nazwisko.Size = new System.Drawing.Size(192, 23);
            this.f_nazwisko.TabIndex = 3;
            this.f_nazwisko.TextChanged += new System.EventHandler(this.f_nazwisko_TextChanged);
            this.f_nazwisko.Validating += new System.ComponentModel.CancelEventHandler(this.f_nazwisko_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(270, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Nazwisko:";
            // 
            // f_pesel
            // 
            this.f_pesel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_pesel.Location = new System.Drawing.Point(519, 235);
            this.f_pesel.Name = "f_pesel";
            this.f_pesel.Size = new System.Drawing.Size(175, 23);
            this.f_pesel.TabIndex = 11;
            this.f_pesel.Validating += new System.ComponentModel.CancelEventHandler(this.f_pesel_Validating);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new System.Drawing.Point(461, 243);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 16);
            this.label8.TabIndex = 10;
            this.label8.Text = "PESEL:";
            // 
            // f_imię
            // 
            this.f_imię.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_imię.Location = new System.Drawing.Point(111, 44);
            this.f_imię.Name = "f_imię";
            this.f_imię.Size = new System.Drawing.Size(146, 23);
            this.f_imię.TabIndex = 1;
            this.f_imię.Validating += new System.ComponentModel.CancelEventHandler(this.f_imię_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(9, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Imię:";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_naglowek, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 361);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel3.Controls.Add(this.f_zapisz, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 309);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(778, 49);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // f_zapisz
            // 
            this.f_zapisz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zapisz.Appearance.Options.UseFont = true;
            this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_zapisz.Image = global::Produkcja.Properties.Resources.save_icon;
            this.f_zapisz.Location = new System.Drawing.Point(551, 3);
            this.f_zapisz.Name = "f_zapisz";
            this.f_zapisz.Size = new System.Drawing.Size(224, 43);
            this.f_zapisz.TabIndex = 0;
            this.f_zapisz.Text = "&Dodaj pracownika";
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
            // 
            // ep
            // 
            this.ep.ContainerControl = this;
            this.ep.ErrorColor = System.Drawing.Color.Pink;
            // 
            // F_Pracownik
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(784, 361);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 400);
            this.MinimumSize = new System.Drawing.Size(800, 400);
            this.Name = "F_Pracownik";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pracownik - Nowy";
            this.Load += new System.EventHandler(this.F_Pracownik_Load);
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).EndInit();
            this.f_naglowek.ResumeLayout(false);
            this.f_naglowek.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ep)).EndInit();
            this.ResumeLayout(false);

        }

        private adKontrolki.adGrupa f_naglowek;
        private System.Windows.Forms.TextBox f_imię;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private SimpleButton f_zapisz;
        private Label label5;
        private CheckBox f_aktywny;
        private TextBox f_nazwisko;
        private Label label2;
        private PictureBox pictureBox1;
        private TextBox f_identyfikator;
        private Label label6;
        private TextBox f_pin2;
        private TextBox f_pin1;
        private ComboBox f_stacje;
        private Label label7;
        private TextBox f_pesel;
        private Label label8;
        private MyErrorProvider ep;
        private ComboBox f_hamronogramy;
        private Label label9;
        private ComboBox f_rodzajEwidencji;
        private Label label10;
    }
}
