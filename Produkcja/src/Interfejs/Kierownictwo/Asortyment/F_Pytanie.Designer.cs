namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    partial class F_Pytanie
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.f_lokalny = new System.Windows.Forms.RadioButton();
            this.f_miedzymagazynowy = new System.Windows.Forms.RadioButton();
            this.f_ok = new DevExpress.XtraEditors.SimpleButton();
            this.f_anuluj = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Montaż jest międzymagazynowy. Jak wykonać demontaż?";
            // 
            // f_lokalny
            // 
            this.f_lokalny.AutoSize = true;
            this.f_lokalny.Checked = true;
            this.f_lokalny.Location = new System.Drawing.Point(15, 40);
            this.f_lokalny.Name = "f_lokalny";
            this.f_lokalny.TabStop = true;
            this.f_lokalny.Text = "Lokalnie";
            // 
            // f_miedzymagazynowy
            // 
            this.f_miedzymagazynowy.AutoSize = true;
            this.f_miedzymagazynowy.Location = new System.Drawing.Point(15, 65);
            this.f_miedzymagazynowy.Name = "f_miedzymagazynowy";
            this.f_miedzymagazynowy.Text = "Międzymagazynowo";
            // 
            // f_ok
            // 
            this.f_ok.Location = new System.Drawing.Point(170, 100);
            this.f_ok.Name = "f_ok";
            this.f_ok.Size = new System.Drawing.Size(90, 28);
            this.f_ok.Text = "OK";
            this.f_ok.Click += new System.EventHandler(this.f_ok_Click);
            // 
            // f_anuluj
            // 
            this.f_anuluj.Location = new System.Drawing.Point(266, 100);
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.Size = new System.Drawing.Size(90, 28);
            this.f_anuluj.Text = "Anuluj";
            this.f_anuluj.Click += new System.EventHandler(this.f_anuluj_Click);
            // 
            // F_Pytanie
            // 
            this.ClientSize = new System.Drawing.Size(370, 140);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.f_lokalny);
            this.Controls.Add(this.f_miedzymagazynowy);
            this.Controls.Add(this.f_ok);
            this.Controls.Add(this.f_anuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "F_Pytanie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Demontaż";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton f_lokalny;
        private System.Windows.Forms.RadioButton f_miedzymagazynowy;
        private DevExpress.XtraEditors.SimpleButton f_ok;
        private DevExpress.XtraEditors.SimpleButton f_anuluj;
    }
}
