/*
 * Splits a bulk item's position into fixed-size portions and handles the grid buttons that delete,
 * duplicate and bulk-toggle the KZ flag on positions. All of them work on the shared
 * wybranePozycje list and the f_ilosciPozycji grid, whose rows carry the position object in their
 * first cell. Each button handler first hides f_panelKodyDostaw and ends by calling
 * IloscPozycjiZK. The portion size comes from a global setting, optionally overridden per item by
 * a custom field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using tordeTo.Encje;
using adWspolne;
using Produkcja.Interfejs.Kontrolki;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji {
    public partial class F_KreatorZlecen : Form {
        /// <summary>
        /// Splitting runs only when a portion size is configured (a number or a custom-field name)
        /// and a bulk feature id is set, and only for an item that carries that feature. New
        /// portions are appended to wybranePozycje, while nowaPozycja is reduced in place and keeps
        /// the remainder.
        /// </summary>
        public void RozbijNaPorcjeMasowe(IPozycjaDokumentuERP nowaPozycja) {
            if ((Ustawienia.Handler.ParametryZaopatrzenie.PorcjowanieMasowe > 0 || Ustawienia.Handler.ParametryZaopatrzenie.PolePorcjowanieMasowe != "") && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId > 0) {
                if (nowaPozycja.Towar != null && nowaPozycja.Towar.Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) > 0) {
                    decimal porcjowanieMasowe = Ustawienia.Handler.ParametryZaopatrzenie.PorcjowanieMasowe;

                    // Any failure reading or converting the custom field is swallowed and the
                    // global size stays; a field value of zero or below also leaves the global
                    // size.
                    try {
                        if (Ustawienia.Handler.ParametryZaopatrzenie.PolePorcjowanieMasowe != "") {
                            decimal val = adWspolne.Extensions.NaDecimal(nowaPozycja.Towar.PolaWlasne(Ustawienia.Handler.ParametryZaopatrzenie.PolePorcjowanieMasowe));
                            if (val > 0)
                                porcjowanieMasowe = val;
                        }
                    } catch {

                    }

                    // A size of zero would never reduce IloscMagazynowa, so without this guard the
                    // loop below could not end.
                    if (porcjowanieMasowe > 0) {
                        // The size is in stock units, so IloscMagazynowa is compared against it.
                        // Strict comparison keeps the last full portion on the original line. For
                        // example, IloscMagazynowa 25 with size 10 gives two new lines of 10 and
                        // leaves 5; IloscMagazynowa 20 gives one new line and leaves 10.
                        while (nowaPozycja.IloscMagazynowa > porcjowanieMasowe) {
                            // Each portion is a fresh position with only the item id set.
                            // Description and serial number are copied, but Tag, Tag2 and BoolTag
                            // are not.
                            IPozycjaDokumentuERP nwPozycja = Program.BazaMagazyn.PozycjeDokumentu.NowaPozycja(0, 0, 0, nowaPozycja.Towar.Id, 0, 0, 0);
                            nwPozycja.Ilosc = porcjowanieMasowe * nwPozycja.Towar.PrzelicznikJm;
                            nwPozycja.IloscMagazynowa = porcjowanieMasowe;
                            nwPozycja.Opis = nowaPozycja.Opis;
                            nwPozycja.NumerSeryjny = nowaPozycja.NumerSeryjny;
                            this.wybranePozycje.Add(nwPozycja);

                            // Ilosc is reduced in document units (size times PrzelicznikJm) and
                            // IloscMagazynowa by the size itself.
                            nowaPozycja.Ilosc -= porcjowanieMasowe * nwPozycja.Towar.PrzelicznikJm;
                            nowaPozycja.IloscMagazynowa -= porcjowanieMasowe;
                        }
                    }
                }
            }
        }
        private void f_usun_Click(object sender, EventArgs e) {
            this.f_panelKodyDostaw.Visible = false;
            if (this.f_ilosciPozycji.SelectedCells.Count > 0) {
                if (this.f_ilosciPozycji.SelectedCells[0].RowIndex != -1) {
                    IPozycjaDokumentuERP z = ((IPozycjaDokumentuERP)this.f_ilosciPozycji.Rows[this.f_ilosciPozycji.SelectedCells[0].RowIndex].Cells[0].Value);
                    // Only positions with Id 0 can be removed; any other position is kept and the
                    // user is told it comes from an imported document.
                    if (z.Id == 0)
                        this.wybranePozycje.Remove(z);
                    else {
                        System.Windows.Forms.MessageBox.Show("Nie można usunąć pozycji wynikającej z zaimportowanego dokumentu.", "Pozycja z dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            // The count is refreshed even when nothing was removed.
            this.IloscPozycjiZK();
        }
        private void f_powielPozycje_Click(object sender, EventArgs e) {
            this.f_panelKodyDostaw.Visible = false;
            if (this.f_ilosciPozycji.SelectedCells.Count > 0) {
                if (this.f_ilosciPozycji.SelectedCells[0].RowIndex != -1) {
                    IPozycjaDokumentuERP n = ((IPozycjaDokumentuERP)this.f_ilosciPozycji.Rows[this.f_ilosciPozycji.SelectedCells[0].RowIndex].Cells[0].Value);
                    IPozycjaDokumentuERP nowaPozycja = Program.BazaMagazyn.PozycjeDokumentu.NowaPozycja(0, 0, 0, n.Towar_Id, 0, 0, 0);
                    nowaPozycja.Ilosc = n.Ilosc;
                    // Stock quantity is recomputed from the document quantity rather than copied;
                    // for example, Ilosc 30 with PrzelicznikJm 3 gives IloscMagazynowa 10.
                    nowaPozycja.IloscMagazynowa = n.Ilosc / n.Towar.PrzelicznikJm;
                    nowaPozycja.Opis = n.Opis;
                    nowaPozycja.NumerSeryjny = n.NumerSeryjny;
                    nowaPozycja.Tag = n.Tag;
                    nowaPozycja.Tag2 = n.Tag2;

                    // The hook runs before BoolTag is copied, so the source's BoolTag replaces
                    // whatever the hook may set on it.
                    IndywidualneRozwiazania.Rozwiazania.KreatorZP_NowaPozycjaZreki(this, nowaPozycja);

                    nowaPozycja.BoolTag = n.BoolTag;
                    // The copy is placed directly after its source; IndexOf finds the first
                    // matching occurrence in the list.
                    this.wybranePozycje.Insert(this.wybranePozycje.IndexOf(n) + 1, nowaPozycja);
                }
            }
            this.IloscPozycjiZK();
        }
        private void f_allKZ_Click(object sender, EventArgs e) {
            this.f_panelKodyDostaw.Visible = false;
            // The button's Tag acts as a two-state switch. "1" clears BoolTag on every row and
            // stores "0", while any other value sets BoolTag and stores "1". Rows whose Column12
            // cell is read-only keep their value in both cases.
            if (((System.Windows.Forms.Control)this.f_allKZ).Tag.NaString() == "1") {
                foreach (System.Windows.Forms.DataGridViewRow item in (System.Collections.IEnumerable)this.f_ilosciPozycji.Rows)
                {
                    IPozycjaDokumentuERP pozycja = (IPozycjaDokumentuERP)item.Cells[0].Value;
                    if (!item.Cells[Column12.Index].ReadOnly) {
                        pozycja.BoolTag = false;
                    }
                }
                this.f_allKZ.Image = Properties.Resources.haczyki;
                ((System.Windows.Forms.Control)this.f_allKZ).Text = "&Odznacz KZ";
                ((System.Windows.Forms.Control)this.f_allKZ).Tag = "0";
                this.IloscPozycjiZK();
            } else {
                foreach (System.Windows.Forms.DataGridViewRow item in (System.Collections.IEnumerable)this.f_ilosciPozycji.Rows)
                {
                    IPozycjaDokumentuERP pozycja = (IPozycjaDokumentuERP)item.Cells[0].Value;
                    if (!item.Cells[Column12.Index].ReadOnly) {
                        pozycja.BoolTag = true;
                    }
                }
                this.f_allKZ.Image = Properties.Resources.unhaczyki2;
                ((System.Windows.Forms.Control)this.f_allKZ).Text = "&Zaznacz KZ";
                ((System.Windows.Forms.Control)this.f_allKZ).Tag = "1";
                this.IloscPozycjiZK();
            }
        }
    }
}
