namespace MontazystaZalneTec
{
    partial class Form1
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
            this.label1 = new System.Windows.Forms.Label();
            this.f_polaczenie = new System.Windows.Forms.TextBox();
            this.f_polacz = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.f_operator = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.f_komplet = new System.Windows.Forms.ComboBox();
            this.f_montuj = new System.Windows.Forms.Button();
            this.f_montazownia = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "Baza Subiekta GT:";
            // 
            // f_polaczenie
            // 
            this.f_polaczenie.Location = new System.Drawing.Point(115, 12);
            this.f_polaczenie.Name = "f_polaczenie";
            this.f_polaczenie.Size = new System.Drawing.Size(380, 20);
            // 
            // f_polacz
            // 
            this.f_polacz.Location = new System.Drawing.Point(501, 10);
            this.f_polacz.Name = "f_polacz";
            this.f_polacz.Size = new System.Drawing.Size(90, 24);
            this.f_polacz.Text = "&Połącz";
            this.f_polacz.Click += new System.EventHandler(this.f_polacz_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "Operator:";
            // 
            // f_operator
            // 
            this.f_operator.DisplayMember = "Nazwisko";
            this.f_operator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_operator.Location = new System.Drawing.Point(115, 44);
            this.f_operator.Name = "f_operator";
            this.f_operator.Size = new System.Drawing.Size(380, 21);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 79);
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.Text = "Komplet:";
            // 
            // f_komplet
            // 
            this.f_komplet.DisplayMember = "Symbol";
            this.f_komplet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_komplet.Location = new System.Drawing.Point(115, 76);
            this.f_komplet.Name = "f_komplet";
            this.f_komplet.Size = new System.Drawing.Size(380, 21);
            // 
            // f_montuj
            // 
            this.f_montuj.Enabled = false;
            this.f_montuj.Location = new System.Drawing.Point(501, 74);
            this.f_montuj.Name = "f_montuj";
            this.f_montuj.Size = new System.Drawing.Size(90, 24);
            this.f_montuj.Text = "&Montuj";
            this.f_montuj.Click += new System.EventHandler(this.f_montuj_Click);
            // 
            // f_montazownia
            // 
            this.f_montazownia.Enabled = false;
            this.f_montazownia.Location = new System.Drawing.Point(115, 112);
            this.f_montazownia.Name = "f_montazownia";
            this.f_montazownia.Size = new System.Drawing.Size(140, 28);
            this.f_montazownia.Text = "Montaż&ownia";
            this.f_montazownia.Click += new System.EventHandler(this.f_montazownia_Click);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(604, 156);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.f_polaczenie);
            this.Controls.Add(this.f_polacz);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.f_operator);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.f_komplet);
            this.Controls.Add(this.f_montuj);
            this.Controls.Add(this.f_montazownia);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Montażysta GT";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox f_polaczenie;
        private System.Windows.Forms.Button f_polacz;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox f_operator;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox f_komplet;
        private System.Windows.Forms.Button f_montuj;
        private System.Windows.Forms.Button f_montazownia;
    }
}
