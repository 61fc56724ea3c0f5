/*
 * Shows a fixed-size, always-on-top modal message window. Each static PopUp method builds a fresh
 * form, fills in its title, heading and body, shows it with ShowDialog and disposes it when the
 * dialog closes. The demo and expiring-subscription messages read the license expiry date from the
 * shared settings handler, and the update message reads the version from it. Around the message
 * sit static contact labels, links passed to the operating system shell, and one OK button that
 * closes the dialog.
 */
using adKontrolki;
using adLicencja;
using adWspolne;
using Produkcja.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.OProgramie
{
    public class F_Informacja : Form
    {
        private Panel panel2;
        /// <summary>
        /// Only f_tresc and f_naglowek are rewritten by the PopUp methods; the other labels keep
        /// the text set in InitializeComponent.
        /// </summary>
        private adLabelShow f_tresc;
        private adLabelShow f_naglowek;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Panel panel1;
        private Button f_dalej;
        private LinkLabel linkLabel6;
        private LinkLabel linkLabel5;
        private LinkLabel linkLabel1;
        private adLabelShow adLabelShow8;
        private adLabelShow adLabelShow6;
        private adLabelShow adLabelShow7;
        private adLabelShow adLabelShow5;
        private System.ComponentModel.IContainer components = null;

        public F_Informacja()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every PopUp method sets its texts before ShowDialog, so they are already in place when
        /// the Load handler runs. The caller receives OK from the button, or Cancel if the window
        /// is closed from its title bar.
        /// </summary>
        public static DialogResult PopUp_BrakSfery()
        {
            using (F_Informacja F = new F_Informacja())
            {
                F.Text = $"Brak Sfery GT dla Subiekta";
                F.f_naglowek.Text = $"Brak Sfery GT dla Subiekta";
                F.f_tresc.Text = $"Wybrany podmiot Subiekta GT nie ma aktywowanej Sfery, która jest niezbędna do działania programu oraz wystawiania dokumentów.";

                return F.ShowDialog();
            }
        }

        /// <summary>
        /// LicencjaProgramu must hold a Licencja; any other type makes the cast throw
        /// InvalidCastException before the dialog appears.
        /// </summary>
        public static DialogResult PopUp_WitamyWDemo()
        {
            using (F_Informacja F = new F_Informacja())
            {
                F.Text = $"Produkcja GT Demo";
                F.f_naglowek.Text = $"Produkcja GT Demo";
                F.f_tresc.Text = $"Witamy w Produkcja GT Demo! \nAktualnie pracujesz na licencji Demo, która ma na celu umożliwić przetestowanie programu. Licencja wygaśnie w dniu: {((Licencja)Ustawienia.Handler.LicencjaProgramu).DataWygasniecia.DataPL()}. Przypominamy, że licencja Demo programu nie zezwala na pracę na bazie produkcyjnej. \nZapraszamy do zakupu licencji pełnej.";

                return F.ShowDialog();
            }
        }

        public static DialogResult PopUp_AbonamentSieSkonczyl()
        {
            using (F_Informacja F = new F_Informacja())
            {
                F.Text = $"Brak aktywnego abonamentu";
                F.f_naglowek.Text = $"Brak aktywnego abonamentu";
                F.f_tresc.Text = $"Licencja programu wygasła! \nMożna pracować dalej, jednak brak aktualnego abonamentu uniemożliwia wgrywanie aktualizacji oprogramowania.";

                return F.ShowDialog();
            }
        }

        public static DialogResult PopUp_AbonamentSieKonczy()
        {
            using (F_Informacja F = new F_Informacja())
            {
                F.Text = $"Abonament niedługo wygaśnie";
                F.f_naglowek.Text = $"Abonament niedługo wygaśnie";
                // The day count is the TimeSpan between the expiry and today's midnight, printed
                // as a double in the current culture. For example, an expiry at midnight ten days
                // ahead prints 10, at 18:00 it prints 10.75 (or 10,75), and a past date prints a
                // negative number.
                F.f_tresc.Text = $"Licencja programu niedługo wygaśnie (pozostało: {((Licencja)Ustawienia.Handler.LicencjaProgramu).DataWygasniecia.Subtract(DateTime.Today).TotalDays.ToString()} dni)! \nMożna pracować dalej, jednak brak aktualnego abonamentu uniemożliwia wgrywanie aktualizacji oprogramowania.";

                return F.ShowDialog();
            }
        }

        public static DialogResult PopUp_WitamyWLite()
        {
            using (F_Informacja F = new F_Informacja())
            {
                F.Text = $"Produkcja GT Lite";
                F.f_naglowek.Text = $"Produkcja GT Lite";
                F.f_tresc.Text = $"Witamy w Produkcji Lite! \nZapraszamy do zapoznania się z nowymi funkcjami programu oraz życzymy przyjemnej pracy.";

                return F.ShowDialog();
            }
        }

        public static DialogResult PopUp_WitamyWPro()
        {
            using (F_Informacja F = new F_Informacja())
            {
                F.Text = $"Produkcja GT PRO";
                F.f_naglowek.Text = $"Produkcja GT PRO";
                F.f_tresc.Text = $"Witamy w Produkcji PRO! \nZapraszamy do zapoznania się z nowymi funkcjami programu oraz życzymy przyjemnej pracy.";

                return F.ShowDialog();
            }
        }

        public static DialogResult PopUp_NowaWersja()
        {
            using (F_Informacja F = new F_Informacja())
            {
                F.Text = $"Aktualizacja Produkcji GT";
                F.f_naglowek.Text = $"Aktualizacja Produkcji GT";
                F.f_tresc.Text = $"Wykonano aktualizację Produkcji GT do wersji {Ustawienia.Handler.Wersja}. \nZapraszamy do zapoznania się z nowymi funkcjami programu.";

                return F.ShowDialog();
            }
        }

        /// <summary>
        /// linkLabel5 and pictureBox2 open the same address; Process.Start hands it to the shell,
        /// which picks the default browser.
        /// </summary>
        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor-site.example");
        }

        private void linkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.product-site.example");
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string recepient = "biuro@vendor-site.example";
            string subject = "ProdukcjaGT - pytanie";

            System.Diagnostics.Process.Start(string.Format("mailto:{0}?subject={1}", recepient, subject));
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor-site.example");
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it and makes ShowDialog return OK to the
        /// PopUp method.
        /// </summary>
        private void f_dalej_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs inside ShowDialog, after the PopUp method has assigned its texts, and calls Reset
        /// on the heading, the body and the four static labels.
        /// </summary>
        private void F_Informacja_Load(object sender, EventArgs e)
        {
            f_naglowek.Reset();
            f_tresc.Reset();
            adLabelShow5.Reset();
            adLabelShow6.Reset();
            adLabelShow7.Reset();
            adLabelShow8.Reset();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-column table split 28.5/71.5 percent. The left column holds the side
        /// image above the clickable logo; the right holds the message panel above a 40-pixel bar
        /// with OK docked right. Equal minimum and maximum sizes fix the window at 850 by 450.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Informacja));
            this.panel2 = new Panel();
            this.linkLabel6 = new LinkLabel();
            this.linkLabel5 = new LinkLabel();
            this.linkLabel1 = new LinkLabel();
            this.adLabelShow8 = new adLabelShow();
            this.adLabelShow6 = new adLabelShow();
            this.adLabelShow7 = new adLabelShow();
            this.adLabelShow5 = new adLabelShow();
            this.f_tresc = new adLabelShow();
            this.f_naglowek = new adLabelShow();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel3 = new Panel();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.panel1 = new Panel();
            this.f_dalej = new Button();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.linkLabel6);
            this.panel2.Controls.Add(this.linkLabel5);
            this.panel2.Controls.Add(this.linkLabel1);
            this.panel2.Controls.Add(this.adLabelShow8);
            this.panel2.Controls.Add(this.adLabelShow6);
            this.panel2.Controls.Add(this.adLabelShow7);
            this.panel2.Controls.Add(this.adLabelShow5);
            this.panel2.Controls.Add(this.f_tresc);
            this.panel2.Controls.Add(this.f_naglowek);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(237, 0);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(597, 371);
            this.panel2.TabIndex = 2;
            // 
            // linkLabel6
            // 
            this.linkLabel6.AutoSize = true;
            this.linkLabel6.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.linkLabel6.Location = new Point(423, 282);
            this.linkLabel6.Name = "linkLabel6";
            this.linkLabel6.Padding = new Padding(0, 3, 0, 0);
            this.linkLabel6.Size = new Size(145, 23);
            this.linkLabel6.TabIndex = 4;
            this.linkLabel6.TabStop = true;
            this.linkLabel6.Text = "www.product-site.example";
            this.linkLabel6.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel6_LinkClicked);
            // 
            // linkLabel5
            // 
            this.linkLabel5.AutoSize = true;
            this.linkLabel5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.linkLabel5.Location = new Point(423, 256);
            this.linkLabel5.Name = "linkLabel5";
            this.linkLabel5.Padding = new Padding(0, 3, 0, 0);
            this.linkLabel5.Size = new Size(111, 23);
            this.linkLabel5.TabIndex = 3;
            this.linkLabel5.TabStop = true;
            this.linkLabel5.Text = "www.vendor-site.example";
            this.linkLabel5.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.linkLabel1.Location = new Point(123, 305);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Padding = new Padding(0, 3, 0, 0);
            this.linkLabel1.Size = new Size(125, 23);
            this.linkLabel1.TabIndex = 5;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "biuro@vendor-site.example";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // adLabelShow8
            // 
            this.adLabelShow8.AutoSize = true;
            this.adLabelShow8.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabelShow8.ForeColor = Color.Black;
            this.adLabelShow8.ForeEndColor = Color.Black;
            this.adLabelShow8.LatencyMS = 250;
            this.adLabelShow8.Location = new Point(77, 333);
            this.adLabelShow8.Name = "adLabelShow8";
            this.adLabelShow8.Size = new Size(152, 18);
            this.adLabelShow8.TabIndex = 6;
            this.adLabelShow8.Text = "Tel.:   (00) 123 45 67";
            // 
            // adLabelShow6
            // 
            this.adLabelShow6.AutoSize = true;
            this.adLabelShow6.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabelShow6.ForeColor = Color.Black;
            this.adLabelShow6.ForeEndColor = Color.Black;
            this.adLabelShow6.LatencyMS = 250;
            this.adLabelShow6.Location = new Point(16, 310);
            this.adLabelShow6.Name = "adLabelShow6";
            this.adLabelShow6.Size = new Size(101, 18);
            this.adLabelShow6.TabIndex = 7;
            this.adLabelShow6.Text = "Kontakt email:";
            // 
            // adLabelShow7
            // 
            this.adLabelShow7.AutoSize = true;
            this.adLabelShow7.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabelShow7.ForeColor = Color.Black;
            this.adLabelShow7.ForeEndColor = Color.Black;
            this.adLabelShow7.LatencyMS = 250;
            this.adLabelShow7.Location = new Point(371, 285);
            this.adLabelShow7.Name = "adLabelShow7";
            this.adLabelShow7.Size = new Size(41, 18);
            this.adLabelShow7.TabIndex = 8;
            this.adLabelShow7.Text = "oraz:";
            // 
            // adLabelShow5
            // 
            this.adLabelShow5.AutoSize = true;
            this.adLabelShow5.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabelShow5.ForeColor = Color.Black;
            this.adLabelShow5.ForeEndColor = Color.Black;
            this.adLabelShow5.LatencyMS = 250;
            this.adLabelShow5.Location = new Point(16, 259);
            this.adLabelShow5.Name = "adLabelShow5";
            this.adLabelShow5.Size = new Size(401, 18);
            this.adLabelShow5.TabIndex = 9;
            this.adLabelShow5.Text = "Więcej informacji znajdziesz na Naszej stronie internetowej: ";
            // 
            // f_tresc
            // 
            this.f_tresc.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.f_tresc.ForeColor = Color.Black;
            this.f_tresc.ForeEndColor = Color.Black;
            this.f_tresc.LatencyMS = 250;
            this.f_tresc.Location = new Point(17, 80);
            this.f_tresc.Name = "f_tresc";
            this.f_tresc.Size = new Size(565, 179);
            this.f_tresc.TabIndex = 0;
            this.f_tresc.Text = resources.GetString("f_tresc.Text");
            // 
            // f_naglowek
            // 
            this.f_naglowek.Font = new Font("Tahoma", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.f_naglowek.ForeColor = SystemColors.HotTrack;
            this.f_naglowek.ForeEndColor = SystemColors.HotTrack;
            this.f_naglowek.LatencyMS = 0;
            this.f_naglowek.Location = new Point(15, 35);
            this.f_naglowek.Name = "f_naglowek";
            this.f_naglowek.Size = new Size(578, 29);
            this.f_naglowek.TabIndex = 0;
            this.f_naglowek.Text = "Witamy w kreatorze bazy programu Produkcja GT";
            this.f_naglowek.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 71.5F));
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(834, 411);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.White;
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 371);
            this.panel3.Margin = new Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(237, 40);
            this.panel3.TabIndex = 0;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = Color.White;
            this.pictureBox2.Cursor = Cursors.Hand;
            this.pictureBox2.Image = Resources.logo_male;
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new Point(33, 3);
            this.pictureBox2.Margin = new Padding(1, 0, 0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Padding = new Padding(5, 2, 0, 0);
            this.pictureBox2.Size = new Size(170, 30);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 10;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = SystemColors.ScrollBar;
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Image = Resources.install1;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Margin = new Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(237, 371);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.WhiteSmoke;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.f_dalej);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(237, 371);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(4);
            this.panel1.Size = new Size(597, 40);
            this.panel1.TabIndex = 1;
            // 
            // f_dalej
            // 
            this.f_dalej.Dock = DockStyle.Right;
            this.f_dalej.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.f_dalej.Location = new Point(476, 4);
            this.f_dalej.Name = "f_dalej";
            this.f_dalej.Size = new Size(115, 30);
            this.f_dalej.TabIndex = 2;
            this.f_dalej.Text = "&OK";
            this.f_dalej.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.f_dalej.UseVisualStyleBackColor = true;
            this.f_dalej.Click += new EventHandler(this.f_dalej_Click);
            // 
            // F_Informacja
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(834, 411);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(850, 450);
            this.MinimumSize = new Size(850, 450);
            this.Name = "F_Informacja";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Form1";
            this.TopMost = true;
            this.Load += new EventHandler(this.F_Informacja_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
