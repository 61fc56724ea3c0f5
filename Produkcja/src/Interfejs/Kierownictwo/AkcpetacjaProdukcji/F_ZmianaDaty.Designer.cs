namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    partial class F_ZmianaDaty
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label f_opis;
        private System.Windows.Forms.DateTimePicker f_data;
        private DevExpress.XtraEditors.SimpleButton f_ok;
        private DevExpress.XtraEditors.SimpleButton f_anuluj;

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
            this.f_opis = new System.Windows.Forms.Label();
            this.f_data = new System.Windows.Forms.DateTimePicker();
            this.f_ok = new DevExpress.XtraEditors.SimpleButton();
            this.f_anuluj = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // f_opis
            // 
            this.f_opis.Location = new System.Drawing.Point(12, 12);
            this.f_opis.Name = "f_opis";
            this.f_opis.Size = new System.Drawing.Size(360, 24);
            // 
            // f_data
            // 
            this.f_data.CustomFormat = "dd.MM.yyyy HH:mm";
            this.f_data.Font = new System.Drawing.Font("Tahoma", 14F);
            this.f_data.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.f_data.Location = new System.Drawing.Point(12, 42);
            this.f_data.Name = "f_data";
            this.f_data.Size = new System.Drawing.Size(360, 30);
            // 
            // f_ok
            // 
            this.f_ok.Location = new System.Drawing.Point(152, 88);
            this.f_ok.Name = "f_ok";
            this.f_ok.Size = new System.Drawing.Size(105, 40);
            this.f_ok.Text = "OK";
            this.f_ok.Click += new System.EventHandler(this.f_ok_Click);
            // 
            // f_anuluj
            // 
            this.f_anuluj.Location = new System.Drawing.Point(267, 88);
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.Size = new System.Drawing.Size(105, 40);
            this.f_anuluj.Text = "Anuluj";
            this.f_anuluj.Click += new System.EventHandler(this.f_anuluj_Click);
            // 
            // F_ZmianaDaty
            // 
            this.AcceptButton = this.f_ok;
            this.CancelButton = this.f_anuluj;
            this.ClientSize = new System.Drawing.Size(384, 140);
            this.Controls.Add(this.f_opis);
            this.Controls.Add(this.f_data);
            this.Controls.Add(this.f_ok);
            this.Controls.Add(this.f_anuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_ZmianaDaty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
