/*
 * Shows every label of an order's items in a read-only grid and lets the user act on the selected
 * one. ZaladujListe stores the order and rebuilds the rows, keeping each label entity in its row's
 * Tag. Both buttons call Akcja with a different target status. After a confirmed dialog, Akcja
 * clears the items' label collections and reloads the same stored order.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    // The order window's tab of hang tags (labels of the order's items).
    // It lists the labels of every item of the order with their state, and opens
    // F_AkcjaZawieszki on the chosen one to send it back for repair or to accept the package.
    public class C_Zawieszki : UserControl
    {
        Zlecenie zlecenie;
        private DataGridView f_zawieszki;
        private FlowLayoutPanel panelPrzyciskow;
        private DevExpress.XtraEditors.SimpleButton f_doNaprawy;
        private DevExpress.XtraEditors.SimpleButton f_akceptuj;

        public C_Zawieszki()
        {
            f_zawieszki = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White
            };
            f_zawieszki.Columns.Add("Numer", "Numer etykiety");
            f_zawieszki.Columns.Add("Symbol", "Symbol");
            f_zawieszki.Columns.Add("Nazwa", "Nazwa");
            f_zawieszki.Columns.Add("Ilosc", "Ilość");
            f_zawieszki.Columns.Add("Utworzona", "Utworzona");
            f_zawieszki.Columns.Add("Pracownik", "Pracownik");
            f_zawieszki.Columns.Add("Status", "Status");
            f_doNaprawy = new DevExpress.XtraEditors.SimpleButton { Text = "Wycofaj do naprawy", Width = 150 };
            // Both buttons share Akcja and differ only in the status they pass.
            f_doNaprawy.Click += (s, e) => Akcja(StatusEtykietaPozycjiZlecenia.CofnieteDoNaprawy);
            f_akceptuj = new DevExpress.XtraEditors.SimpleButton { Text = "Akceptuj paczkę", Width = 130 };
            f_akceptuj.Click += (s, e) => Akcja(StatusEtykietaPozycjiZlecenia.Sprawdzone);
            panelPrzyciskow = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            // With RightToLeft flow, the first control added sits at the right edge, so accept is
            // rightmost and repair is to its left.
            panelPrzyciskow.Controls.Add(f_akceptuj);
            panelPrzyciskow.Controls.Add(f_doNaprawy);
            // The panel is added later, so it is docked first and takes the bottom strip; the grid
            // then fills what remains.
            Controls.Add(f_zawieszki);
            Controls.Add(panelPrzyciskow);
        }

        /// <summary>Lists the labels of the order's items, newest first.</summary>
        public void ZaladujListe(Zlecenie _zlecenie)
        {
            // Kept so that Akcja can reload the same order after a change.
            zlecenie = _zlecenie;
            f_zawieszki.Rows.Clear();
            // A null order or item list leaves the grid empty, but the order is still stored.
            if (zlecenie == null || zlecenie.Pozycje == null)
                return;
            // Flattens the labels of all items, skipping items whose Etykiety is null, and sorts
            // them newest first.
            foreach (var e in zlecenie.Pozycje.Where(p => p.Etykiety != null).SelectMany(p => p.Etykiety).OrderByDescending(e => e.DataUtworzenia))
            {
                // The status name has underscores shown as spaces, so a value X_Y appears as "X
                // Y".
                int i = f_zawieszki.Rows.Add(e.NumerPelny, e.TowarGT == null ? "" : e.TowarGT.Symbol, e.TowarGT == null ? "" : e.TowarGT.Nazwa,
                    string.Format("{0:# ##0.000}", e.Ilosc), e.DataUtworzenia.ToString("dd.MM.yyyy HH:mm"),
                    e.Pracownik == null ? "" : e.Pracownik.ToString(), e.Status.ToString().Replace('_', ' '));
                // Akcja reads the entity back from here instead of from the cell text.
                f_zawieszki.Rows[i].Tag = e;
            }
        }

        void Akcja(StatusEtykietaPozycjiZlecenia akcja)
        {
            // MultiSelect is off, so at most one row is selected; on an empty grid nothing
            // happens.
            if (f_zawieszki.SelectedRows.Count == 0)
                return;
            var zawieszka = (EtykietaPozycjiZlecenia)f_zawieszki.SelectedRows[0].Tag;
            // The list is rebuilt only on OK; a cancelled dialog leaves it as it was.
            if (F_AkcjaZawieszki.PopUp(zawieszka, akcja) == DialogResult.OK)
            {
                // ZaladujListe skips any item whose Etykiety reads back as null.
                foreach (var p in zlecenie.Pozycje)
                    p.Etykiety = null;
                ZaladujListe(zlecenie);
            }
        }
    }
}
