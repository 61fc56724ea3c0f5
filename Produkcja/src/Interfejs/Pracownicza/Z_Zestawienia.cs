// The station's "Zestawienia" page, which F_Glowne creates.
// The worker and the period (today, this week, this month) are chosen
// above, and C_ZgrupowaneZestawienia shows that worker's finished production for it.
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Pracownicza.Zestawienia;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza
{
    public partial class Z_Zestawienia : UserControl
    {
        public Z_Zestawienia()
        {
            InitializeComponent();
        }

        private void Z_Zestawienia_VisibleChanged(object sender, EventArgs e)
        {
            // The worker list is read when the page is first shown, so the designer and a closed
            // station never touch the database.
            if (!Visible || f_pracownik.Items.Count > 0 || Program.BazaProdukcji == null) return;
            Pracownik[] pracownicy;
            // Only active, non-archived workers go into the list, sorted by their display text. A
            // failed read leaves the list empty, so the next time the page is shown the read is
            // tried again.
            if (Pracownik.Wczytaj_Niearchiwalnych(out pracownicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) && pracownicy != null)
                f_pracownik.Items.AddRange(pracownicy.Where(p => p.Aktywny).OrderBy(p => p.ToString()).ToArray<object>());
        }

        private void Pokaz(object sender, EventArgs e)
        {
            // A radio button that has just been cleared leaves the reading to the one being chosen.
            if (sender is RadioButton && !((RadioButton)sender).Checked) return;
            // With no worker chosen yet, picking a period shows nothing.
            Pracownik pracownik = f_pracownik.SelectedItem as Pracownik;
            if (pracownik == null) return;
            // The day comes from CzasSerwera with the time part dropped, not from the local clock.
            DateTime dzis = Program.BazaProdukcji.CzasSerwera(false).Date;
            DateTime od = dzis;
            // The week starts on Monday. Wednesday, DayOfWeek 3, gives (3+6)%7 = 2 days back;
            // Sunday, 0, gives 6.
            if (f_tydzien.Checked) od = dzis.AddDays(-(((int)dzis.DayOfWeek + 6) % 7));
            // Today's choice leaves od equal to dzis. The radio buttons share one panel, so only
            // one of the period checks is true.
            if (f_miesiac.Checked) od = new DateTime(dzis.Year, dzis.Month, 1);
            // Both bounds are dates at midnight, and the range always ends on today.
            c_ZgrupowaneZestawienia1.ZladujListe(od, dzis, pracownik);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private ComboBox f_pracownik;
        private RadioButton f_dzis;
        private RadioButton f_tydzien;
        private RadioButton f_miesiac;
        private C_ZgrupowaneZestawienia c_ZgrupowaneZestawienia1;

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.f_pracownik = new ComboBox();
            this.f_dzis = new RadioButton();
            this.f_tydzien = new RadioButton();
            this.f_miesiac = new RadioButton();
            this.c_ZgrupowaneZestawienia1 = new C_ZgrupowaneZestawienia();
            this.SuspendLayout();

            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.c_ZgrupowaneZestawienia1, 0, 1);

            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Controls.Add(this.f_pracownik);
            this.flowLayoutPanel1.Controls.Add(this.f_dzis);
            this.flowLayoutPanel1.Controls.Add(this.f_tydzien);
            this.flowLayoutPanel1.Controls.Add(this.f_miesiac);
            this.f_pracownik.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_pracownik.Font = new Font("Tahoma", 14F);
            this.f_pracownik.Width = 360;
            this.f_pracownik.SelectedIndexChanged += new EventHandler(this.Pokaz);
            this.f_dzis.Text = "dziś";
            this.f_dzis.Checked = true;
            this.f_tydzien.Text = "ten tydzień";
            this.f_miesiac.Text = "ten miesiąc";
            foreach (RadioButton r in new[] { this.f_dzis, this.f_tydzien, this.f_miesiac })
            {
                r.Font = new Font("Tahoma", 14F);
                r.AutoSize = true;
                r.CheckedChanged += new EventHandler(this.Pokaz);
            }
            this.c_ZgrupowaneZestawienia1.Dock = DockStyle.Fill;

            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Z_Zestawienia";
            this.Size = new Size(1000, 600);
            this.VisibleChanged += new EventHandler(this.Z_Zestawienia_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
