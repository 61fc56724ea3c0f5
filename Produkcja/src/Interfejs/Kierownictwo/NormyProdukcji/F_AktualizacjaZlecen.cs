// The order update after a norm is saved (called from the norm form's save, which
// opens it with the new norm and the previous current norm of the same variant, or null). It lists the
// allocations still in the queue for the norm's product and variant, in the orders that
// Zlecenie.Wczytaj_WgIdTwOrazZPrzydzialemWKolejce finds; those on the previous norm (all, when there is none)
// are ticked. The ticked allocations, and their order items, are switched to the new norm.
using adBaza;
using adBazaProdukcja.Encje;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    public class F_AktualizacjaZlecen : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The new norm, loaded by PopUp; its Id is written into the ticked allocations and their
        /// items.
        /// </summary>
        private NormaProdukcji norma;
        private DataGridView f_przydzialy;
        private Button f_aktualizuj;
        private Button f_anuluj;

        public F_AktualizacjaZlecen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the list for the norm normaId; OK when allocations were switched to it.
        /// </summary>
        public static DialogResult PopUp(int normaId, NormaProdukcji poprzednia)
        {
            NormaProdukcji n;
            Zlecenie[] zlecenia;
            if (!NormaProdukcji.Wczytaj(out n, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, normaId) || n == null
                || !Zlecenie.Wczytaj_WgIdTwOrazZPrzydzialemWKolejce(out zlecenia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, n.Id_Tw, n.WariantNumer))
            {
                MessageBox.Show("Błąd wczytywania danych z bazy", "Błąd bazy Produkcji", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Abort marks a load failure, as opposed to Cancel, which means there was nothing
                // to do or the user declined.
                return DialogResult.Abort;
            }
            using (F_AktualizacjaZlecen f = new F_AktualizacjaZlecen())
            {
                f.norma = n;
                f.Text = "Aktualizacja zleceń - " + n.Nazwa;
                foreach (Zlecenie z in zlecenia)
                    foreach (PozycjaZlecenia p in z.Pozycje.Where(p => p.IdTw_Sub == n.Id_Tw))
                        foreach (Przydział prz in p.Przydziały.Where(x => (x.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || x.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce)
                            && x.NormaProdukcji_Id != n.Id && (x.NormaProdukcji == null || x.NormaProdukcji.WariantNumer == n.WariantNumer)))
                        {
                            // A row is pre-ticked when it sits on the previous norm, or every row
                            // is when there is no previous norm; e.g. with previous norm 5, a row
                            // on norm 5 is ticked and one without a norm is not.
                            int i = f.f_przydzialy.Rows.Add(poprzednia == null || prz.NormaProdukcji_Id == poprzednia.Id, z.Nazwa, p.Nazwa, prz.ToString(),
                                prz.StanowiskoPracownika == null ? "" : prz.StanowiskoPracownika.ToString(), prz.Ilosc, prz.NormaProdukcji == null ? "" : prz.NormaProdukcji.Nazwa);
                            f.f_przydzialy.Rows[i].Tag = prz;
                        }
                // An empty list ends here without showing the form.
                if (f.f_przydzialy.Rows.Count == 0)
                {
                    MessageBox.Show("Brak przydziałów w kolejce do aktualizacji.", "Aktualizacja zleceń", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return DialogResult.Cancel;
                }
                return f.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the form in code: column 0 is the tick box the update reads, and the other
        /// columns are read-only text; Anuluj closes with Cancel through its DialogResult and, as
        /// CancelButton, on Esc.
        /// </summary>
        private void InitializeComponent()
        {
            f_przydzialy = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            f_przydzialy.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Aktualizuj", FillWeight = 40 });
            foreach (string k in new[] { "Zlecenie", "Pozycja", "Przydział", "Stanowisko", "Ilość", "Norma" })
                f_przydzialy.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = k, ReadOnly = true });

            f_aktualizuj = new Button { Text = "Aktualizuj zaznaczone", Size = new Size(160, 30) };
            f_aktualizuj.Click += new EventHandler(f_aktualizuj_Click);
            f_anuluj = new Button { Text = "Anuluj", Size = new Size(100, 30), DialogResult = DialogResult.Cancel };
            FlowLayoutPanel przyciski = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            przyciski.Controls.Add(f_anuluj);
            przyciski.Controls.Add(f_aktualizuj);

            Controls.Add(f_przydzialy);
            Controls.Add(przyciski);
            CancelButton = f_anuluj;
            ClientSize = new Size(900, 420);
            StartPosition = FormStartPosition.CenterParent;
            Name = "F_AktualizacjaZlecen";
            Text = "Aktualizacja zleceń";
        }

        private void f_aktualizuj_Click(object sender, EventArgs e)
        {
            List<Zapytanie> zapytania = new List<Zapytanie>();
            foreach (DataGridViewRow r in f_przydzialy.Rows)
            {
                if (!(r.Cells[0].Value is bool zaznaczony) || !zaznaczony) continue;
                Przydział prz = (Przydział)r.Tag;
                // Only an allocation that is still queued is switched; one started meanwhile keeps its norm.
                zapytania.Add(new Zapytanie(@"UPDATE _produkcjaGT_Przydzial SET NormaProdukcji_Id = @Norma
                        WHERE Id = @Id AND StatusPrzydzialu IN (@W_kolejce, @Akord_W_kolejce)",
                    new SqlParameter("@Norma", norma.Id), new SqlParameter("@Id", prz.Id),
                    new SqlParameter("@W_kolejce", (int)StatusPrzydzialu.W_kolejce), new SqlParameter("@Akord_W_kolejce", (int)StatusPrzydzialu.Akord_W_kolejce)));
                // Each ticked allocation also switches its order item; two allocations of one item
                // give the same update twice, with the same result.
                zapytania.Add(new Zapytanie(@"UPDATE _produkcjaGT_PozycjaZlecenia SET NormaProdukcji_Id = @Norma WHERE Id = @Id",
                    new SqlParameter("@Norma", norma.Id), new SqlParameter("@Id", prz.PozycjaZlecenia_Id)));
            }
            // With nothing ticked the form closes as Cancel without touching the database.
            if (zapytania.Count == 0)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            // All updates run in one serializable transaction, so either every ticked allocation
            // and item switches or none does; on failure the form stays open for another try.
            if (!Program.BazaProdukcji.Baza.Transakcja(zapytania.ToArray(), System.Data.IsolationLevel.Serializable, "Produkcja", new Odpowiedz()))
            {
                MessageBox.Show("Nie udało się zaktualizować zleceń.", "Aktualizacja zleceń", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
