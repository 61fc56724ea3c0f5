// The company overview page of the manager window (F_Glowne hosts it on its
// "Podgląd firmy" page and prepares it with the role and modules like every other page): what the production
// database holds right now, read through the entities' own loaders. Active orders (those past their deadline
// marked), the open allocations by status and per workstation, and today's production results. A foreman sees
// only the allocations of his own workstations.
using adBazaProdukcja.Encje;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Dashboard
{
    public partial class Z_PodgladFirmy : UserControl
    {
        /// <summary>
        /// Stays BezRoli until PodgladFirmy_Przygotuj sets it, so no workstation filter is applied
        /// before then.
        /// </summary>
        private Rola rola = Rola.BezRoli;
        private Dictionary<RodzajModulu, bool> moduly;

        private Label f_firma;
        private Button f_odswiez;
        private DataGridView f_podsumowanie;
        private DataGridView f_zlecenia;
        private DataGridView f_stanowiska;

        /// <summary>
        /// The whole layout is built in code here, and nothing is loaded. Data appears only after
        /// PodgladFirmy_Przygotuj or the refresh button.
        /// </summary>
        public Z_PodgladFirmy()
        {
            f_firma = new Label { Dock = DockStyle.Fill, Font = new Font("Tahoma", 14F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
            f_odswiez = new Button { Text = "Odśwież", Dock = DockStyle.Right, Width = 100 };
            f_odswiez.Click += (s, e) => Odswiez();
            Panel naglowek = new Panel { Dock = DockStyle.Top, Height = 36 };
            naglowek.Controls.Add(f_firma);
            naglowek.Controls.Add(f_odswiez);

            f_podsumowanie = Siatka();
            f_zlecenia = Siatka();
            f_stanowiska = Siatka();
            TableLayoutPanel uklad = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            uklad.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            uklad.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            uklad.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            uklad.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            uklad.Controls.Add(Grupa("Stan produkcji", f_podsumowanie), 0, 0);
            uklad.Controls.Add(Grupa("Stanowiska", f_stanowiska), 0, 1);
            uklad.Controls.Add(Grupa("Zlecenia aktywne", f_zlecenia), 1, 0);
            // The orders list takes the right column across both rows, next to the summary and the
            // workstations.
            uklad.SetRowSpan(uklad.GetControlFromPosition(1, 0), 2);

            // The Fill layout is added before the Top header. Docking is laid out from the last
            // control added back to the first, so the header takes its 36 pixels first and the
            // grid fills what is left. The label and the button in the header follow the same
            // rule.
            Controls.Add(uklad);
            Controls.Add(naglowek);
            Name = "Z_PodgladFirmy";
            Size = new Size(627, 519);
        }

        private static DataGridView Siatka()
        {
            return new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
        }

        private static GroupBox Grupa(string napis, Control zawartosc)
        {
            GroupBox g = new GroupBox { Text = napis, Dock = DockStyle.Fill };
            g.Controls.Add(zawartosc);
            return g;
        }

        /// <summary>
        /// Must be called before the page shows anything, because the constructor does not read
        /// data.
        /// </summary>
        public void PodgladFirmy_Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            this.rola = rola;
            this.moduly = moduly;
            Odswiez();
        }

        /// <summary>
        /// Reads the orders, the open allocations and today's results again and fills the three lists.
        /// </summary>
        private void Odswiez()
        {
            f_firma.Text = Ustawienia.Handler.Licencja_Firma == null ? "Podgląd firmy" : Ustawienia.Handler.Licencja_Firma.Nazwa;
            // Server time, not the local clock, decides what "today" and "overdue" mean throughout
            // this refresh.
            DateTime teraz = Program.BazaProdukcji.CzasSerwera();

            Zlecenie[] zlecenia;
            // A failed load becomes an empty array, so the lists show zeros instead of stopping
            // the refresh.
            if (!Zlecenie.Wczytaj_WgAktywne(out zlecenia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                zlecenia = new Zlecenie[0];
            Przydział[] przydzialy;
            if (!Przydział.Wczytaj_WgStatusAktywne(out przydzialy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                przydzialy = new Przydział[0];
            // A foreman's overview covers his own workstations only, as his schedule does.
            if ((rola == Rola.Brygadzista || rola == Rola.Kierownik || rola == Rola.Brygadzista) && Ustawienia.Handler.WybranyUzytkownikStanowisko != null)
                przydzialy = przydzialy.Where(p => Ustawienia.Handler.WybranyUzytkownikStanowiska(p.StanowiskoPracownika_Id)).ToArray();
            adBazaProdukcja.Encje.Produkcja[] wyniki;
            // Today is read as a half-open day. For example, with a server time of 14:30 the range
            // runs from midnight to the next midnight.
            if (!adBazaProdukcja.Encje.Produkcja.Wczytaj_WgIdPracownikaDataFinalizacji(out wyniki, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null, teraz.Date, teraz.Date.AddDays(1), null))
                wyniki = new adBazaProdukcja.Encje.Produkcja[0];

            DataTable podsumowanie = new DataTable();
            podsumowanie.Columns.Add("Pozycja", typeof(string));
            // One decimal column holds both the counts and the piece sums.
            podsumowanie.Columns.Add("Wartość", typeof(decimal));
            podsumowanie.Rows.Add("Zlecenia aktywne", zlecenia.Length);
            // An order is overdue only when its deadline date is before today's date. An order due
            // today is not counted.
            podsumowanie.Rows.Add("Zlecenia po terminie", zlecenia.Count(z => z.Termin.Date < teraz.Date));
            podsumowanie.Rows.Add("Przydziały w toku", przydzialy.Count(p => p.StatusPrzydzialu == StatusPrzydzialu.W_tolku));
            podsumowanie.Rows.Add("Przydziały wstrzymane", przydzialy.Count(p => p.StatusPrzydzialu == StatusPrzydzialu.Spauzowane));
            podsumowanie.Rows.Add("Przydziały w kolejce", przydzialy.Count(p => p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce));
            // Both preparation statuses are counted in one row.
            podsumowanie.Rows.Add("Przydziały do przygotowania", przydzialy.Count(p => p.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania || p.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo));
            podsumowanie.Rows.Add("Wyniki produkcji dziś", wyniki.Length);
            podsumowanie.Rows.Add("Wyprodukowano dziś (szt.)", wyniki.Sum(w => w.Ilosc));
            podsumowanie.Rows.Add("Uszkodzono dziś (szt.)", wyniki.Sum(w => w.IloscUszkodzonych));
            f_podsumowanie.DataSource = podsumowanie;

            DataTable tabZlecen = new DataTable();
            tabZlecen.Columns.Add("Zlecenie", typeof(string));
            tabZlecen.Columns.Add("Termin", typeof(DateTime));
            tabZlecen.Columns.Add("Przydziały otwarte", typeof(int));
            // Orders are listed with the earliest deadline first. Allocations without a
            // PozycjaZlecenia are never counted toward any order.
            foreach (Zlecenie z in zlecenia.OrderBy(z => z.Termin))
                tabZlecen.Rows.Add(z.Nazwa, z.Termin, przydzialy.Count(p => p.PozycjaZlecenia != null && p.PozycjaZlecenia.Zlecenie_Id == z.Id));
            f_zlecenia.DataSource = tabZlecen;
            // The rows are coloured by index after the table is bound. This depends on the grid
            // showing the table's rows in the same order, since no sort is set on this view.
            for (int i = 0; i < f_zlecenia.Rows.Count; i++)
                if (((DateTime)tabZlecen.Rows[i]["Termin"]).Date < teraz.Date)
                    f_zlecenia.Rows[i].DefaultCellStyle.ForeColor = Color.Firebrick;

            DataTable tabStanowisk = new DataTable();
            tabStanowisk.Columns.Add("Stanowisko", typeof(string));
            tabStanowisk.Columns.Add("W toku", typeof(int));
            tabStanowisk.Columns.Add("Wstrzymane", typeof(int));
            tabStanowisk.Columns.Add("W kolejce", typeof(int));
            // One row per workstation id. The name comes from the group's first allocation, or is
            // empty when it has none. The last column counts every status other than in progress
            // and paused. For example, 2 W_tolku, 1 Spauzowane and 3 DoPrzygotowania give 2, 1, 3.
            foreach (var s in przydzialy.GroupBy(p => p.StanowiskoPracownika_Id))
            {
                Przydział pierwszy = s.First();
                tabStanowisk.Rows.Add(pierwszy.StanowiskoPracownika == null ? "" : pierwszy.StanowiskoPracownika.ToString(),
                    s.Count(p => p.StatusPrzydzialu == StatusPrzydzialu.W_tolku),
                    s.Count(p => p.StatusPrzydzialu == StatusPrzydzialu.Spauzowane),
                    s.Count(p => p.StatusPrzydzialu != StatusPrzydzialu.W_tolku && p.StatusPrzydzialu != StatusPrzydzialu.Spauzowane));
            }
            // The rows are sorted by workstation name through the view, not the table, which is
            // why the view is bound.
            tabStanowisk.DefaultView.Sort = "Stanowisko";
            f_stanowiska.DataSource = tabStanowisk.DefaultView;
        }
    }
}
