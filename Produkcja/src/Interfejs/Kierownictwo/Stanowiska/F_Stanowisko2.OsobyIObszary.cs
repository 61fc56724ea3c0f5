/*
 * Backs the person, bulk-item, team-mode, deletion and WMS-location parts of the workstation
 * editor, all working on the form's shared `stanowisko` entity. The person picker rows reveal one
 * more empty slot each time the last filled slot gets a selection, and the panel row height grows
 * with them. On the bulk tab, the grids `f_neutralne`, `f_niezalecane` and `f_zalecane` mirror
 * `stanowisko.ElementyMasowe`, and the add/remove buttons keep the collection and the grids in
 * step. Unsaved elements (Id 0) are removed outright, while saved ones are only flagged
 * `DoUsuniecia`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using DevExpress.XtraTab;
using Produkcja.Interfejs.Kierownictwo.Asortyment;

namespace Produkcja.Interfejs.Kierownictwo.Stanowiska {
    public partial class F_Stanowisko2 : Form {

        
        /// <summary>
        /// Sets which extra person pickers are visible and the height of `panel2`'s row, which is
        /// 25 plus 26 for each visible extra picker (25, 51, 77, 103, 129). A SelectedIndex above 0
        /// counts as a chosen person, so index 0 is treated as empty. Roles other than the two
        /// tested leave the layout unchanged.
        /// </summary>
        private void PokazOsoby() {
            // A `Kierownik` station only ever shows the first picker.
            if (stanowisko.Rola == Rola.Kierownik) {
                f_osoba2.Visible = false;
                f_osoba3.Visible = false;
                f_osoba4.Visible = false;
                f_osoba5.Visible = false;
                tableLayoutPanel2.RowStyles[tableLayoutPanel2.GetRow(panel2)].Height = 25;
            }
            if (stanowisko.Rola == Rola.Brygadzista || stanowisko.Rola == Rola.Brygadzista) {
                // Slots are checked from the last one downward, so a person in `f_osoba4` or
                // `f_osoba5` shows all four extra pickers even if earlier slots are empty.
                // Example: only `f_osoba2` chosen shows `f_osoba2` and `f_osoba3`, with height 77.
                if (f_osoba4.ValueControl.SelectedIndex > 0 || f_osoba5.ValueControl.SelectedIndex > 0) {
                    f_osoba2.Visible = true;
                    f_osoba3.Visible = true;
                    f_osoba4.Visible = true;
                    f_osoba5.Visible = true;
                    tableLayoutPanel2.RowStyles[tableLayoutPanel2.GetRow(panel2)].Height = 129;
                } else if (f_osoba3.ValueControl.SelectedIndex > 0) {
                    f_osoba2.Visible = true;
                    f_osoba3.Visible = true;
                    f_osoba4.Visible = true;
                    f_osoba5.Visible = false;
                    tableLayoutPanel2.RowStyles[tableLayoutPanel2.GetRow(panel2)].Height = 103;
                } else if (f_osoba2.ValueControl.SelectedIndex > 0) {
                    f_osoba2.Visible = true;
                    f_osoba3.Visible = true;
                    f_osoba4.Visible = false;
                    f_osoba5.Visible = false;
                    tableLayoutPanel2.RowStyles[tableLayoutPanel2.GetRow(panel2)].Height = 77;
                } else if (f_osoba.ValueControl.SelectedIndex > 0) {
                    // When only the first person is chosen, the second slot is offered only if the
                    // staffing setting allows several users per station. Otherwise the panel stays
                    // collapsed at 25.
                    if (Ustawienia.Handler.ParametryKadr.KilkuUserowNaStanowisko) {
                        f_osoba2.Visible = true;
                        f_osoba3.Visible = false;
                        f_osoba4.Visible = false;
                        f_osoba5.Visible = false;
                        tableLayoutPanel2.RowStyles[tableLayoutPanel2.GetRow(panel2)].Height = 51;
                    } else {
                        f_osoba2.Visible = false;
                        f_osoba3.Visible = false;
                        f_osoba4.Visible = false;
                        f_osoba5.Visible = false;
                        tableLayoutPanel2.RowStyles[tableLayoutPanel2.GetRow(panel2)].Height = 25;
                    }
                } else if (f_osoba.ValueControl.SelectedIndex <= 0) {
                    f_osoba2.Visible = false;
                    f_osoba3.Visible = false;
                    f_osoba4.Visible = false;
                    f_osoba5.Visible = false;
                    tableLayoutPanel2.RowStyles[tableLayoutPanel2.GetRow(panel2)].Height = 25;
                }
            }
        }
        
        /// <summary>
        /// Shared handler for the picker selection changes, so every change re-runs the whole
        /// visibility cascade.
        /// </summary>
        private void f_osoba_ValueControl_SelectedIndexChanged(object sender, EventArgs e) {
            PokazOsoby();
        }

        private void xtraTabControl2_SelectedPageChanged(object sender, TabPageChangedEventArgs e) {
            // The bulk lists are rebuilt only when `xtraTabPage6` is selected. If the warehouse
            // fetch returns false, the three grids keep their previous rows.
            if (xtraTabControl2.SelectedTabPage == xtraTabPage6) {
                string symbol;
                tordeTo.Encje.ITowarERP[] listaTowarow;

                if (Program.BazaMagazyn.Towary.PobierzTowaryZeSkladnikamiIStanamiWgCechy(out listaTowarow, out symbol, Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId)) {
                    f_neutralne.Rows.Clear();
                    // Any item that already has an element not flagged for deletion, whatever its
                    // kind, is left out of the neutral list.
                    foreach (tordeTo.Encje.ITowarERP towarERP in listaTowarow.Where(t => stanowisko.ElementyMasowe.Count(f => f.Id_tw == t.Id && !f.DoUsuniecia) == 0).OrderBy(t => t.Symbol)) {
                        // Cell 0 of a `f_neutralne` row holds the `ITowarERP` item itself, while
                        // the other two grids hold a `StanowiskoElementMasowy`. The button
                        // handlers cast cell 0 to these types.
                        f_neutralne.Rows.Add(new object[] { towarERP, towarERP.Symbol, towarERP.Nazwa });
                    }
                    f_niezalecane.Rows.Clear();
                    // Elements flagged `DoUsuniecia` are skipped here, so they appear in neither
                    // kind list, and the neutral filter above lets their items show as neutral
                    // again.
                    foreach (StanowiskoElementMasowy el in stanowisko.ElementyMasowe.Where(f => f.Rodzaj == RodzajZapotrzebowania.Niepotrzeny && !f.DoUsuniecia)) {
                        f_niezalecane.Rows.Add(new object[] { el, el.TowarGT.Symbol, el.TowarGT.Nazwa });
                    }
                    f_zalecane.Rows.Clear();
                    foreach (StanowiskoElementMasowy el in stanowisko.ElementyMasowe.Where(f => f.Rodzaj == RodzajZapotrzebowania.Potrzebny && !f.DoUsuniecia)) {
                        f_zalecane.Rows.Add(new object[] { el, el.TowarGT.Symbol, el.TowarGT.Nazwa });
                    }


                }
            }


        }

        /// <summary>
        /// Moves the selected neutral item into `f_niezalecane`, updating
        /// `stanowisko.ElementyMasowe` to match.
        /// </summary>
        private void f_addNZ_Click(object sender, EventArgs e) {
            if (f_neutralne.SelectedRows.Count > 0) {
                tordeTo.Encje.ITowarERP towarERP = (tordeTo.Encje.ITowarERP)f_neutralne.SelectedRows[0].Cells[0].Value;
                var stanowiskoElementMasowy = new StanowiskoElementMasowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) {
                    Id = 0,
                    TowarGT = towarERP,
                    DoUsuniecia = false,
                    Stanowisko = stanowisko,
                    Rodzaj = RodzajZapotrzebowania.Niepotrzeny
                };
                // Matching is by `Id_tw`. If an element for this item already exists, for example
                // one flagged for deletion earlier, that object is reused: its flag is cleared and
                // its kind set, so no duplicate is added. `Single` throws if more than one element
                // matches.
                if (stanowisko.ElementyMasowe.Count(o => o.Id_tw == stanowiskoElementMasowy.Id_tw) == 0)
                    stanowisko.ElementyMasowe.Add(stanowiskoElementMasowy);
                else {
                    stanowiskoElementMasowy = stanowisko.ElementyMasowe.Single(o => o.Id_tw == stanowiskoElementMasowy.Id_tw);
                    stanowiskoElementMasowy.DoUsuniecia = false;
                    stanowiskoElementMasowy.Rodzaj = RodzajZapotrzebowania.Niepotrzeny;
                }
                f_neutralne.Rows.Remove(f_neutralne.SelectedRows[0]);
                // Each grid is re-sorted by column 1 (the symbol), so its order matches the Symbol
                // ordering used when the tab is loaded.
                f_neutralne.Sort(f_neutralne.Columns[1], ListSortDirection.Ascending);
                f_niezalecane.Rows.Add(new object[] { stanowiskoElementMasowy, stanowiskoElementMasowy.TowarGT.Symbol, stanowiskoElementMasowy.TowarGT.Nazwa });
                f_niezalecane.Sort(f_niezalecane.Columns[1], ListSortDirection.Ascending);
            }
        }

        private void f_delNZ_Click(object sender, EventArgs e) {
            if (f_niezalecane.SelectedRows.Count > 0) {
                StanowiskoElementMasowy stanowiskoElementMasowy = (StanowiskoElementMasowy)f_niezalecane.SelectedRows[0].Cells[0].Value;

                // Id 0 marks an element created in this session, so it is dropped from the
                // collection. A saved element is instead kept and flagged `DoUsuniecia`.
                if (stanowiskoElementMasowy.Id == 0)
                    stanowisko.ElementyMasowe.Remove(stanowiskoElementMasowy);
                else
                    stanowiskoElementMasowy.DoUsuniecia = true;

                f_niezalecane.Rows.Remove(f_niezalecane.SelectedRows[0]);
                f_niezalecane.Sort(f_niezalecane.Columns[1], ListSortDirection.Ascending);
                // The row goes back to the neutral grid as the `ITowarERP` item, keeping the
                // cell-0 type that `f_addNZ_Click` and `f_addZ_Click` cast to.
                f_neutralne.Rows.Add(new object[] { stanowiskoElementMasowy.TowarGT, stanowiskoElementMasowy.TowarGT.Symbol, stanowiskoElementMasowy.TowarGT.Nazwa });
                f_neutralne.Sort(f_neutralne.Columns[1], ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// Same flow as `f_addNZ_Click`, but targets `f_zalecane` and sets the kind to `Potrzebny`.
        /// </summary>
        private void f_addZ_Click(object sender, EventArgs e) {
            if (f_neutralne.SelectedRows.Count > 0) {
                tordeTo.Encje.ITowarERP towarERP = (tordeTo.Encje.ITowarERP)f_neutralne.SelectedRows[0].Cells[0].Value;
                var stanowiskoElementMasowy = new StanowiskoElementMasowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) {
                    Id = 0,
                    TowarGT = towarERP,
                    DoUsuniecia = false,
                    Stanowisko = stanowisko,
                    Rodzaj = RodzajZapotrzebowania.Potrzebny
                };
                // A matched existing element is reused and switched to `Potrzebny`, even if it was
                // `Niepotrzeny` before.
                if (stanowisko.ElementyMasowe.Count(o => o.Id_tw == stanowiskoElementMasowy.Id_tw) == 0)
                    stanowisko.ElementyMasowe.Add(stanowiskoElementMasowy);
                else {
                    stanowiskoElementMasowy = stanowisko.ElementyMasowe.Single(o => o.Id_tw == stanowiskoElementMasowy.Id_tw);
                    stanowiskoElementMasowy.DoUsuniecia = false;
                    stanowiskoElementMasowy.Rodzaj = RodzajZapotrzebowania.Potrzebny;
                }
                f_neutralne.Rows.Remove(f_neutralne.SelectedRows[0]);
                f_neutralne.Sort(f_neutralne.Columns[1], ListSortDirection.Ascending);
                f_zalecane.Rows.Add(new object[] { stanowiskoElementMasowy, stanowiskoElementMasowy.TowarGT.Symbol, stanowiskoElementMasowy.TowarGT.Nazwa });
                f_zalecane.Sort(f_zalecane.Columns[1], ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// Mirror of `f_delNZ_Click` for `f_zalecane`: an unsaved element is removed, a saved one
        /// is flagged, and the item returns to the neutral grid.
        /// </summary>
        private void f_delZ_Click(object sender, EventArgs e) {
            if (f_zalecane.SelectedRows.Count > 0) {
                StanowiskoElementMasowy stanowiskoElementMasowy = (StanowiskoElementMasowy)f_zalecane.SelectedRows[0].Cells[0].Value;

                if (stanowiskoElementMasowy.Id == 0)
                    stanowisko.ElementyMasowe.Remove(stanowiskoElementMasowy);
                else
                    stanowiskoElementMasowy.DoUsuniecia = true;

                f_zalecane.Rows.Remove(f_zalecane.SelectedRows[0]);
                f_zalecane.Sort(f_zalecane.Columns[1], ListSortDirection.Ascending);
                f_neutralne.Rows.Add(new object[] { stanowiskoElementMasowy.TowarGT, stanowiskoElementMasowy.TowarGT.Symbol, stanowiskoElementMasowy.TowarGT.Nazwa });
                f_neutralne.Sort(f_neutralne.Columns[1], ListSortDirection.Ascending);
            }
        }
        
        private void f_zespol_ValueControl_Properties_EditValueChanged(object sender, EventArgs e) {
            // Acts only while `f_zespol` is enabled. A checked value sets `Wspoldzielone`, an
            // unchecked one sets `NONE`.
            if (f_zespol.Enabled) {
                stanowisko.Tryb = f_zespol.Value ? TrybStanowiska.Wspoldzielone : TrybStanowiska.NONE;
                // Switching mode clears all four `Pracownik` fields before `UzupelnijPola(true)`
                // refills the form from the entity.
                stanowisko.Pracownik10 = null;
                stanowisko.Pracownik20 = null;
                stanowisko.Pracownik30 = null;
                stanowisko.Pracownik40 = null;
                UzupelnijPola(true);
            }
        }

        private void f_usun_Click(object sender, EventArgs e) {
            // The user sees whether `Stanowisko.Usun` reported success.
            if (Stanowisko.Usun(Program.BazaProdukcji, stanowisko.Id))
                MessageBox.Show("Stanowisko zostało usunięte", "Usuwanie stanowiska", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Błąd usuwania stanowiska", "Usuwanie stanowiska", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Set in both outcomes, which closes the modal form with OK.
            DialogResult = DialogResult.OK;
        }

        private void f_lokalizacjaIN_ValueControl_DoubleClick(object sender, EventArgs e) {
            using (F_WybierzLokalizacjeWMS form = new F_WybierzLokalizacjeWMS()) {
                // A `Brygadzista` station uses its own hall's input warehouse and hall id. Any
                // other role reads both through `Ojciec.Hala`, which requires `Ojciec` to be set.
                if (form.PopUp((stanowisko.Rola == Rola.Brygadzista ? stanowisko.Hala.MagazynWejscia_Id : stanowisko.Ojciec.Hala.MagazynWejscia_Id), (stanowisko.Rola == Rola.Brygadzista ? stanowisko.Hala_Id : stanowisko.Ojciec.Hala_Id), RodzajLokalizacjiWMS.InOut) == System.Windows.Forms.DialogResult.OK && form.Value_Lokalizacja != null) {
                    stanowisko.LokalizacjaWMSwejscia = form.Value_Lokalizacja;
                    f_lokalizacjaIN.Value = form.Value_Lokalizacja.Symbol + " " + form.Value_Lokalizacja.Nazwa;
                } else {
                    // Cancelling the picker, or confirming with no location, clears any input
                    // location already set and shows the `(wybierz)` placeholder.
                    stanowisko.LokalizacjaWMSwejscia = null;
                    f_lokalizacjaIN.Value = "(wybierz)";
                }
            }
        }

        private void f_lokalizacjaOUT_ValueControl_DoubleClick(object sender, EventArgs e) {
            using (F_WybierzLokalizacjeWMS form = new F_WybierzLokalizacjeWMS()) {
                // Same role-based choice as the input picker, but it uses the hall's output
                // warehouse (`MagazynWyjscia_Id`).
                if (form.PopUp((stanowisko.Rola == Rola.Brygadzista ? stanowisko.Hala.MagazynWyjscia_Id : stanowisko.Ojciec.Hala.MagazynWyjscia_Id), (stanowisko.Rola == Rola.Brygadzista ? stanowisko.Hala_Id : stanowisko.Ojciec.Hala_Id), RodzajLokalizacjiWMS.InOut) == System.Windows.Forms.DialogResult.OK && form.Value_Lokalizacja != null) {
                    stanowisko.LokalizacjaWMSwyjscia = form.Value_Lokalizacja;
                    f_lokalizacjaOUT.Value = form.Value_Lokalizacja.Symbol + " " + form.Value_Lokalizacja.Nazwa;
                } else {
                    // As with the input location, cancelling the picker clears any output location
                    // already set.
                    stanowisko.LokalizacjaWMSwyjscia = null;
                    f_lokalizacjaOUT.Value = "(wybierz)";
                }
            }
        }

        /// <summary>
        /// Standard form disposal: `components` is disposed only on an explicit dispose, and then
        /// the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
