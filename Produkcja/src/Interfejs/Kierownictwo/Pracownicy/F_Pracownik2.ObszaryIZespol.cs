/*
 * Event handlers that move records between paired grids and edit the in-memory `pracownik` entity
 * behind them. Product features move between f_neutralne and f_zalecane (the employee's Obszary),
 * and employees move between f_wolni and f_przypisani (the employee's Czlonkowie, with `pracownik`
 * acting as the team). Each grid keeps the entity object in column 0 and its display text in
 * column 1, which is the sort key after every move. Records with Id 0 are simply dropped on
 * removal, while records with any other Id stay in the collection flagged DoUsuniecia. Other
 * handlers edit dates, read an RFID number and mirror two check boxes into adPoleCheckBoxCombo1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using adBazaProdukcja.Encje;
using tordeTo.Encje;

using adKontrolki.Layout;
using adKontrolki.Okna;



namespace Produkcja.Interfejs.Kierownictwo.Pracownicy
{
    public partial class F_Pracownik2 : Form
    {
        /// <summary>
        /// Turns the feature selected in f_neutralne into a recommended area dated today; column 0
        /// of that grid must hold an ICechaTowaruERP or the cast throws.
        /// </summary>
        private void f_addZ_Click(object sender, EventArgs e)
        {
            if (f_neutralne.SelectedRows.Count > 0)
            {
                ICechaTowaruERP cechaTowaru = (ICechaTowaruERP)f_neutralne.SelectedRows[0].Cells[0].Value;
                PracownikObszar po = new PracownikObszar(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    CechaTowaru = cechaTowaru,
                    DoUsuniecia = false,
                    NazwaCechy = cechaTowaru.Nazwa,
                    OdDaty = DateTime.Today,
                    Pracownik = pracownik,
                    Rodzaj = RodzajObszaru.Zalecany
                };

                // Matching is by CechaTowaru_Id, so an area the employee already has (for example
                // one flagged for deletion earlier) is revived and updated rather than duplicated;
                // Single throws if two areas share the feature.
                if (pracownik.Obszary.Count(o => o.CechaTowaru_Id == po.CechaTowaru_Id) == 0)
                {
                    pracownik.Obszary.Add(po);
                }
                else
                {
                    po = pracownik.Obszary.Single(o => o.CechaTowaru_Id == po.CechaTowaru_Id);
                    po.DoUsuniecia = false;
                    po.NazwaCechy = cechaTowaru.Nazwa;
                    po.OdDaty = DateTime.Today;
                    po.Rodzaj = RodzajObszaru.Zalecany;
                }

                // The row is removed from the source grid before the entity row is added to the
                // target, so a feature is listed in only one of the two grids.
                f_neutralne.Rows.Remove(f_neutralne.SelectedRows[0]);
                f_neutralne.Sort(f_neutralne.Columns[1], ListSortDirection.Ascending);

                f_zalecane.Rows.Add(new object[] { po, po.NazwaCechy, po.OdDaty });
                f_zalecane.Sort(f_zalecane.Columns[1], ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// Reverses f_addZ_Click and returns the feature itself (not the area) to the neutral grid.
        /// </summary>
        private void f_delZ_Click(object sender, EventArgs e)
        {
            if (f_zalecane.SelectedRows.Count > 0)
            {
                PracownikObszar po = (PracownikObszar)f_zalecane.SelectedRows[0].Cells[0].Value;

                // Id 0 is used here to mark an area that was created in this form, so it can leave
                // the collection; an area with another Id is only flagged, keeping it available
                // for f_addZ_Click to revive.
                if (po.Id == 0)
                    pracownik.Obszary.Remove(po);
                else
                    po.DoUsuniecia = true;

                f_zalecane.Rows.Remove(f_zalecane.SelectedRows[0]);
                f_zalecane.Sort(f_zalecane.Columns[1], ListSortDirection.Ascending);

                f_neutralne.Rows.Add(new object[] { po.CechaTowaru, po.CechaTowaru.Nazwa });
                f_neutralne.Sort(f_neutralne.Columns[1], ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// Only clicks on column 2 (the date cell) of a data row react; RowIndex is -1 for the
        /// header row.
        /// </summary>
        private void f_niezalecane_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex >= 0) && (e.ColumnIndex == 2))
            {
                PracownikObszar po = (PracownikObszar)f_niezalecane.Rows[e.RowIndex].Cells[0].Value;
                if (po != null)
                {
                    using (adInputDateBox okno = new adInputDateBox())
                    {
                        if (okno.ShowDialog("Data obowiązywania obszaru", "Ustaw datę obowiązywania obszaru", po.OdDaty, null, null) == DialogResult.OK)
                        {
                            // ResultValue is read with .Value, so a null result after OK would
                            // throw.
                            po.OdDaty = okno.ResultValue.Value;
                            // The cell is refreshed by hand because the grid holds copied values,
                            // not a binding to the entity.
                            f_niezalecane.Rows[e.RowIndex].Cells[2].Value = po.OdDaty;
                        };
                    };
                };
            };
        }

        /// <summary>
        /// Same date editing as f_niezalecane_CellContentClick, applied to the recommended grid.
        /// </summary>
        private void f_zalecane_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex >= 0) && (e.ColumnIndex == 2))
            {
                PracownikObszar po = (PracownikObszar)f_zalecane.Rows[e.RowIndex].Cells[0].Value;
                if (po != null)
                {
                    using (adInputDateBox okno = new adInputDateBox())
                    {
                        if (okno.ShowDialog("Data obowiązywania obszaru", "Ustaw datę obowiązywania obszaru", po.OdDaty, null, null) == DialogResult.OK)
                        {
                            po.OdDaty = okno.ResultValue.Value;
                            f_zalecane.Rows[e.RowIndex].Cells[2].Value = po.OdDaty;
                        };
                    };
                };
            };
        }

        /// <summary>
        /// The overlay is centred and DoEvents lets it paint before the polling loop blocks the UI
        /// thread.
        /// </summary>
        private void f_sczytajRFID_Click(object sender, EventArgs e)
        {
            f_przetwarzanie.Location = new System.Drawing.Point((this.Width - f_przetwarzanie.Width) / 2, (this.Height - f_przetwarzanie.Height) / 2);
            f_przetwarzanie.Visible = true;
            Application.DoEvents();

            string numer = "";
            // Polls GetAPDU up to 30 times with 100 ms pauses, so it gives up after about 3
            // seconds; an empty string means no card was read yet.
            for (int i = 0; i < 30; i++)
            {
                numer = bravaFen.RFIDmonitor.Handler.GetAPDU();
                if (numer == "")
                    System.Threading.Thread.Sleep(100);
                else
                    break;
            };

            // A timeout shows pink and clears the field, a successful read shows green with the
            // number.
            if (numer == "")
            {
                f_rfid.ValueControl.BackColor = Color.LightPink;
                f_rfid.Value = "";
            }
            else
            {
                f_rfid.ValueControl.BackColor = Color.LightGreen;
                f_rfid.Value = numer;
            };

            f_przetwarzanie.Visible = false;
        }

        /// <summary>
        /// Adds the selected free employee as a member of the team represented by `pracownik`, with
        /// the Przynaleznosc membership type.
        /// </summary>
        private void f_addP_Click(object sender, EventArgs e)
        {
            if (f_wolni.SelectedRows.Count > 0)
            {
                Pracownik pra = (Pracownik)f_wolni.SelectedRows[0].Cells[0].Value;
                PracownikZespol pz = new PracownikZespol(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    DoUsuniecia = false,
                    Pracownik = pra,
                    Rodzaj = RodzajPrzynaleznosci.Przynaleznosc,
                    Zespol = pracownik
                };

                // An existing membership for the same Pracownik_Id is reused and only unflagged,
                // so re-adding a member removed in this session creates no duplicate.
                if (pracownik.Czlonkowie.Count(o => o.Pracownik_Id == pra.Id) == 0)
                {
                    pracownik.Czlonkowie.Add(pz);
                }
                else
                {
                    pz = pracownik.Czlonkowie.Single(o => o.Pracownik_Id == pra.Id);
                    pz.DoUsuniecia = false;
                }

                f_wolni.Rows.Remove(f_wolni.SelectedRows[0]);
                f_wolni.Sort(f_wolni.Columns[1], ListSortDirection.Ascending);

                // The member's ToString text fills column 1, which is the sort key.
                f_przypisani.Rows.Add(new object[] { pz, pz.Pracownik.ToString() });
                f_przypisani.Sort(f_przypisani.Columns[1], ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// Reverses f_addP_Click and returns the Pracownik object to the free grid.
        /// </summary>
        private void f_delP_Click(object sender, EventArgs e)
        {
            if (f_przypisani.SelectedRows.Count > 0)
            {
                PracownikZespol pz = (PracownikZespol)f_przypisani.SelectedRows[0].Cells[0].Value;

                // The same Id 0 rule as for areas: a new membership leaves the collection, a saved
                // one is only flagged DoUsuniecia.
                if (pz.Id == 0)
                    pracownik.Czlonkowie.Remove(pz);
                else
                    pz.DoUsuniecia = true;

                f_przypisani.Rows.Remove(f_przypisani.SelectedRows[0]);
                f_przypisani.Sort(f_przypisani.Columns[1], ListSortDirection.Ascending);

                f_wolni.Rows.Add(new object[] { pz.Pracownik, pz.Pracownik.ToString() });
                f_wolni.Sort(f_wolni.Columns[1], ListSortDirection.Ascending);
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Pushes the check state into the combo and shows the resulting Value in the window
            // title.
            adPoleCheckBoxCombo1.Value = checkBox1.Checked;
            this.Text = adPoleCheckBoxCombo1.Value.ToString();
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // checkBox2 controls only whether the combo is read-only.
            adPoleCheckBoxCombo1.ReadOnly = checkBox2.Checked;
        }

        private void adPoleCheckBoxCombo1_ValueChanged(object sender, EventArgs e)
        {
            // Echoes the combo's Value into checkBox1's caption whenever it changes.
            checkBox1.Text = adPoleCheckBoxCombo1.Value.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
