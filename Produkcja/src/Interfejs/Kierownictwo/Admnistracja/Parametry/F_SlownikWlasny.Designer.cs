namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    partial class F_SlownikWlasny
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.f_nazwa = new System.Windows.Forms.TextBox();
            this.f_opis = new System.Windows.Forms.TextBox();
            this.f_aktywny = new System.Windows.Forms.CheckBox();
            this.f_zapisz = new System.Windows.Forms.Button();
            System.Windows.Forms.TableLayoutPanel t = new System.Windows.Forms.TableLayoutPanel { Dock = System.Windows.Forms.DockStyle.Fill, ColumnCount = 2 };
            this.SuspendLayout();
            this.f_nazwa.Width = 300;
            this.f_opis.Width = 300;
            this.f_opis.Height = 80;
            this.f_opis.Multiline = true;
            this.f_aktywny.Text = "Aktywny";
            this.f_zapisz.Text = "&Zapisz";
            this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.f_zapisz.Height = 36;
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
            t.Controls.Add(new System.Windows.Forms.Label { Text = "Nazwa", AutoSize = true }, 0, 0);
            t.Controls.Add(this.f_nazwa, 1, 0);
            t.Controls.Add(new System.Windows.Forms.Label { Text = "Opis", AutoSize = true }, 0, 1);
            t.Controls.Add(this.f_opis, 1, 1);
            t.Controls.Add(this.f_aktywny, 1, 2);
            this.ClientSize = new System.Drawing.Size(440, 220);
            this.Controls.Add(t);
            this.Controls.Add(this.f_zapisz);
            this.Name = "F_SlownikWlasny";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox f_nazwa;
        private System.Windows.Forms.TextBox f_opis;
        private System.Windows.Forms.CheckBox f_aktywny;
        private System.Windows.Forms.Button f_zapisz;
    }
}
