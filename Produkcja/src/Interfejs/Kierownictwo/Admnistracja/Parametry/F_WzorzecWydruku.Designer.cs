namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    partial class F_WzorzecWydruku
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
            this.f_typ = new System.Windows.Forms.ComboBox();
            this.f_rodzaj = new System.Windows.Forms.ComboBox();
            this.f_wzorzec = new System.Windows.Forms.TextBox();
            this.f_wczytajPlik = new System.Windows.Forms.Button();
            this.f_zapisz = new System.Windows.Forms.Button();
            System.Windows.Forms.TableLayoutPanel t = new System.Windows.Forms.TableLayoutPanel { Dock = System.Windows.Forms.DockStyle.Top, Height = 150, ColumnCount = 2 };
            this.SuspendLayout();
            this.f_nazwa.Width = 360;
            this.f_opis.Width = 360;
            this.f_typ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_typ.Width = 240;
            this.f_rodzaj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_rodzaj.Width = 240;
            this.f_wzorzec.Multiline = true;
            this.f_wzorzec.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.f_wzorzec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wczytajPlik.Text = "Wczytaj z pliku...";
            this.f_wczytajPlik.AutoSize = true;
            this.f_wczytajPlik.Click += new System.EventHandler(this.f_wczytajPlik_Click);
            this.f_zapisz.Text = "&Zapisz";
            this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.f_zapisz.Height = 36;
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
            t.Controls.Add(new System.Windows.Forms.Label { Text = "Nazwa", AutoSize = true }, 0, 0);
            t.Controls.Add(this.f_nazwa, 1, 0);
            t.Controls.Add(new System.Windows.Forms.Label { Text = "Opis", AutoSize = true }, 0, 1);
            t.Controls.Add(this.f_opis, 1, 1);
            t.Controls.Add(new System.Windows.Forms.Label { Text = "Typ obiektu", AutoSize = true }, 0, 2);
            t.Controls.Add(this.f_typ, 1, 2);
            t.Controls.Add(new System.Windows.Forms.Label { Text = "Rodzaj", AutoSize = true }, 0, 3);
            t.Controls.Add(this.f_rodzaj, 1, 3);
            t.Controls.Add(this.f_wczytajPlik, 1, 4);
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.f_wzorzec);
            this.Controls.Add(t);
            this.Controls.Add(this.f_zapisz);
            this.Name = "F_WzorzecWydruku";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox f_nazwa;
        private System.Windows.Forms.TextBox f_opis;
        private System.Windows.Forms.ComboBox f_typ;
        private System.Windows.Forms.ComboBox f_rodzaj;
        private System.Windows.Forms.TextBox f_wzorzec;
        private System.Windows.Forms.Button f_wczytajPlik;
        private System.Windows.Forms.Button f_zapisz;
    }
}
