namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    partial class F_PoleWlasne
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
            this.f_format = new System.Windows.Forms.TextBox();
            this.f_rodzaj = new System.Windows.Forms.ComboBox();
            this.f_widocznosc = new System.Windows.Forms.ComboBox();
            this.f_aktywne = new System.Windows.Forms.CheckBox();
            this.f_zapisz = new System.Windows.Forms.Button();
            System.Windows.Forms.TableLayoutPanel t = new System.Windows.Forms.TableLayoutPanel { Dock = System.Windows.Forms.DockStyle.Fill, ColumnCount = 2 };
            this.SuspendLayout();
            this.f_nazwa.Width = 300;
            this.f_opis.Width = 300;
            this.f_format.Width = 160;
            this.f_rodzaj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_rodzaj.Width = 220;
            this.f_widocznosc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_widocznosc.Width = 220;
            this.f_aktywne.Text = "Aktywne";
            this.f_zapisz.Text = "&Zapisz";
            this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.f_zapisz.Height = 36;
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
            t.Controls.Add(new System.Windows.Forms.Label { Text = "Nazwa", AutoSize = true }, 0, 0);
            t.Controls.Add(this.f_nazwa, 1, 0);
            t.Controls.Add(new System.Windows.Forms.Label { Text = "Opis", AutoSize = true }, 0, 1);
            t.Controls.Add(this.f_opis, 1, 1);
            t.Controls.Add(new System.Windows.Forms.Label { Text = "Rodzaj", AutoSize = true }, 0, 2);
            t.Controls.Add(this.f_rodzaj, 1, 2);
            t.Controls.Add(new System.Windows.Forms.Label { Text = "Format", AutoSize = true }, 0, 3);
            t.Controls.Add(this.f_format, 1, 3);
            t.Controls.Add(new System.Windows.Forms.Label { Text = "Widoczność", AutoSize = true }, 0, 4);
            t.Controls.Add(this.f_widocznosc, 1, 4);
            t.Controls.Add(this.f_aktywne, 1, 5);
            this.ClientSize = new System.Drawing.Size(440, 260);
            this.Controls.Add(t);
            this.Controls.Add(this.f_zapisz);
            this.Name = "F_PoleWlasne";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox f_nazwa;
        private System.Windows.Forms.TextBox f_opis;
        private System.Windows.Forms.TextBox f_format;
        private System.Windows.Forms.ComboBox f_rodzaj;
        private System.Windows.Forms.ComboBox f_widocznosc;
        private System.Windows.Forms.CheckBox f_aktywne;
        private System.Windows.Forms.Button f_zapisz;
    }
}
