/*
 * Event handlers for the production order wizard form. They cover the position-splitting
 * checkboxes, the delivery-code picker panel over the position quantity grid, custom drawing of
 * flag and stock-status icons in the document list, quantity and product management for selected
 * positions, and the check-all toggles for warehouse lists. The floating panel f_panelKodyDostaw
 * is shared state: CellBeginEdit positions it, fills it and stores the edited row index in its
 * Tag. CellEnter and the double-click handler read that Tag back, and most other handlers hide the
 * panel before doing their own work. Per-user preferences are written through
 * Ustawienia.Handler.ParametryIndywidualne as soon as a checkbox changes.
 */
using tordeTo.Encje;
using adWspolne;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Produkcja.Interfejs.Kierownictwo.Asortyment;
using Produkcja.IndywidualneRozwiazania;
using Produkcja.Properties;
using Produkcja.UstawieniaProdukcja;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
  public partial class F_KreatorZlecen : Form
  {
    /// <summary>
    /// Ustawia flagę rozbijania pozycji dokumentów
    /// </summary>
    private void f_rozbijPozycje_CheckedChanged(object sender, EventArgs e)
    {
      // The splitting mode is saved for the currently selected user, so the choice persists beyond
      // this form.
      if (f_rozbijPozycje.Checked)
        Ustawienia.Handler.ParametryIndywidualne.RodzajRozbijaniaPozycji(Ustawienia.Handler.WybranyUżytkownik, RodzajRozbijaniaPozycji.RozbijPoPozycji);
      else
        Ustawienia.Handler.ParametryIndywidualne.RodzajRozbijaniaPozycji(Ustawienia.Handler.WybranyUżytkownik, RodzajRozbijaniaPozycji.BrakRozbijania);
      // This mirrors the value onto the second checkbox, whose handler saves the mode again and
      // recalculates. WinForms raises CheckedChanged only when the value really changes, so the
      // two handlers stop after one round instead of looping.
      f_rozbijPozycje2.Checked = f_rozbijPozycje.Checked;
    }

    /// <summary>
    /// Ustawia flagę rozbijania pozycji dokumentów
    /// </summary>
    private void f_rozbijPozycje2_CheckedChanged(object sender, EventArgs e)
    {
      // The panel's position was computed for the current layout, and the recalculation below can
      // change that layout, so the panel is hidden first.
      f_panelKodyDostaw.Visible = false;

      if (f_rozbijPozycje2.Checked)
        Ustawienia.Handler.ParametryIndywidualne.RodzajRozbijaniaPozycji(Ustawienia.Handler.WybranyUżytkownik, RodzajRozbijaniaPozycji.RozbijPoPozycji);
      else
        Ustawienia.Handler.ParametryIndywidualne.RodzajRozbijaniaPozycji(Ustawienia.Handler.WybranyUżytkownik, RodzajRozbijaniaPozycji.BrakRozbijania);
      f_rozbijPozycje.Checked = f_rozbijPozycje2.Checked;
      // Only this handler recalculates the positions, so a change made through either checkbox
      // reaches PrzeliczIloscPozycjiZK once.
      PrzeliczIloscPozycjiZK();
    }

    /// <summary>
    /// Pokazuje panel z wyborem kodu dostawy
    /// </summary>
    private void f_ilosciPozycji_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
      // The picker opens only for a real data cell in the delivery-code column (Column10). Header
      // cells arrive with index -1 and are skipped.
      if (e.RowIndex >= 0 &&
          e.ColumnIndex >= 0 &&
          e.ColumnIndex == Column10.Index)
      {
        Point lc = f_ilosciPozycji.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
        // The grid's location is converted from its parent's coordinates to screen coordinates,
        // then to form coordinates. This lets the panel, which sits on the form, line up with the
        // grid wherever the grid is nested.
        Point pp = f_ilosciPozycji.FindForm().PointToClient(f_ilosciPozycji.Parent.PointToScreen(f_ilosciPozycji.Location));
        // The panel's top is the grid's top, plus the cell's offset inside the grid, plus the row
        // height. For example, with the grid at Y=100, the cell at Y=44 and rows 22 high, the
        // panel starts at Y=166, just under the edited row.
        f_panelKodyDostaw.Location = new Point(pp.X, pp.Y + lc.Y + f_ilosciPozycji.Rows[e.RowIndex].Height);
        f_panelKodyDostaw.Size = new Size(f_ilosciPozycji.Width, 200);
        f_panelKodyDostaw.Visible = true;
        // The row index is stored here so CellEnter can tell whether the user left this row, and
        // so the double-click handler knows which row receives the chosen code.
        f_panelKodyDostaw.Tag = e.RowIndex;
        // Column 0 of every row holds the document position object itself, not a display value.
        IPozycjaDokumentuERP pok = (IPozycjaDokumentuERP)f_ilosciPozycji.Rows[e.RowIndex].Cells[0].Value;
        DataTable tab = new DataTable();
        // The first column carries the stock entry object, so a selected row can be mapped back to
        // it without a lookup.
        tab.Columns.Add("StanMag", typeof(IStanMagazynowyKoduDostawyERP));
        tab.Columns.Add("Magazyn", typeof(string));
        tab.Columns.Add("Symbol", typeof(string));
        tab.Columns.Add("Nazwa", typeof(string));
        tab.Columns.Add("Kod dostawy", typeof(string));
        tab.Columns.Add("Pozostało", typeof(decimal));
        // Only stock entries whose warehouse Id appears in magWyrobow are listed. A product with
        // no stock in those warehouses gives an empty picker.
        foreach (IStanMagazynowyKoduDostawyERP sm in pok.Towar.StanyMagazynoweKodowDostaw.Where(s => magWyrobow.Count(m => m.Id == s.Magazyn_Id) != 0))
        {
          tab.Rows.Add(new object[] { sm, sm.Magazyn.Nazwa, pok.Towar.Symbol, pok.Towar.Nazwa, sm.KodDostawy, sm.Stan });
        }
        f_kodyDostaw.BeginUpdate();
        // Old columns are cleared before rebinding, so the view generates columns from the new
        // table. The hard-coded indices below then match the table's column order.
        f_kodyDostaw_view.Columns.Clear();
        f_kodyDostaw.DataSource = null;
        f_kodyDostaw.DataSource = tab;
        // The object column is hidden and kept out of the customization form, so users cannot
        // bring it back. It is still read on double-click.
        f_kodyDostaw_view.Columns[0].Visible = false;
        f_kodyDostaw_view.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
        // Column 5 is the remaining quantity, shown with three decimals and right-aligned.
        f_kodyDostaw_view.Columns[5].DisplayFormat.FormatType = FormatType.Custom;
        f_kodyDostaw_view.Columns[5].DisplayFormat.FormatString = "{0:# ##0.000}";
        f_kodyDostaw_view.Columns[5].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
        f_kodyDostaw.EndUpdate();
      }
    }

    /// <summary>
    /// Wywoływane, gdy użyktownik opuszczi komórkę
    /// </summary>
    private void f_ilosciPozycji_CellLeave(object sender, DataGridViewCellEventArgs e)
    {
    }

    /// <summary>
    /// Wywolywane gdy uzyktownik wejdzie w komórkę
    /// </summary>
    private void f_ilosciPozycji_CellEnter(object sender, DataGridViewCellEventArgs e)
    {
      // The panel is hidden as soon as focus reaches another row or a column other than the
      // delivery-code column. Moving within the same delivery-code cell keeps it open.
      if (f_panelKodyDostaw.Visible && (e.RowIndex != (int)f_panelKodyDostaw.Tag || !(e.ColumnIndex == Column10.Index)))
        f_panelKodyDostaw.Visible = false;
    }

    /// <summary>
    /// Zmienia widoczność panelu wyboru kodu dostawy
    /// </summary>
    private void f_xKodyDostaw_Click(object sender, EventArgs e)
    {
      f_panelKodyDostaw.Visible = false;
    }

    /// <summary>
    /// Wczytuje wybrany kod dostawy
    /// </summary>
    private void f_kodyDostaw_view_RowCellClick(object sender, RowCellClickEventArgs e)
    {
      try
      {
        // Only a double-click selects a code. A single click just moves the selection within the
        // picker.
        if (e.Clicks == 2)
        {
          DataRowView r = (DataRowView)f_kodyDostaw_view.GetRow(e.RowHandle);
          // The code is taken from the hidden stock entry object in column 0 of the picked row. It
          // is written into the delivery-code cell of the row saved in the panel's Tag.
          f_ilosciPozycji.Rows[(int)f_panelKodyDostaw.Tag].Cells[Column10.Index].Value = ((IStanMagazynowyKoduDostawyERP)r.Row.ItemArray[0]).KodDostawy;
          f_panelKodyDostaw.Visible = false;
        }
      }
      catch { }
    }

    /// <summary>
    /// zmiana rozmiaru okna
    /// </summary>
    private void F_KreatorZlecen_SizeChanged(object sender, EventArgs e)
    {
      // The panel's location is in absolute form coordinates computed when editing began, so it is
      // hidden when the window is resized.
      f_panelKodyDostaw.Visible = false;
    }

    /// <summary>
    /// Odwzorowuje flagi FW na liście dokumentów
    /// </summary>
    private void adGridScheme1_GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
      try
      {
        // Flag icons are drawn only when the flag list has been loaded and is not empty.
        if (e.Column.FieldName == "FW" && flagi != null && flagi.Count() > 0)
        {

          GridView view = sender as GridView;
          DataRowView r = (DataRowView)(view.GetRow(e.RowHandle));
          if (r != null)
          {
            // Column 0 of each list row holds the document object behind the row.
            IDokumentERP d = (IDokumentERP)r.Row.ItemArray[0];
            if (d != null && d.FlagiWlasne != null && d.FlagiWlasne.Numer != 0)
            {
              // The image is chosen by the last digit of the flag number. For example, Numer 23
              // gives 23 % 10 = 3, which draws FW3 one pixel right and two pixels down from the
              // cell corner.
              if (d.FlagiWlasne.Numer % 10 == 1)
                e.Graphics.DrawImage(Resources.FW1, new Point(e.Bounds.X + 1, e.Bounds.Y + 2));
              if (d.FlagiWlasne.Numer % 10 == 2)
                e.Graphics.DrawImage(Resources.FW2, new Point(e.Bounds.X + 1, e.Bounds.Y + 2));
              if (d.FlagiWlasne.Numer % 10 == 3)
                e.Graphics.DrawImage(Resources.FW3, new Point(e.Bounds.X + 1, e.Bounds.Y + 2));
              if (d.FlagiWlasne.Numer % 10 == 4)
                e.Graphics.DrawImage(Resources.FW4, new Point(e.Bounds.X + 1, e.Bounds.Y + 2));
              if (d.FlagiWlasne.Numer % 10 == 5)
                e.Graphics.DrawImage(Resources.FW5, new Point(e.Bounds.X + 1, e.Bounds.Y + 2));
              if (d.FlagiWlasne.Numer % 10 == 6)
                e.Graphics.DrawImage(Resources.FW6, new Point(e.Bounds.X + 1, e.Bounds.Y + 2));
              if (d.FlagiWlasne.Numer % 10 == 7)
                e.Graphics.DrawImage(Resources.FW7, new Point(e.Bounds.X + 1, e.Bounds.Y + 2));
              if (d.FlagiWlasne.Numer % 10 == 8)
                e.Graphics.DrawImage(Resources.FW8, new Point(e.Bounds.X + 1, e.Bounds.Y + 2));
              if (d.FlagiWlasne.Numer % 10 == 9)
                e.Graphics.DrawImage(Resources.FW9, new Point(e.Bounds.X + 1, e.Bounds.Y + 2));
              if (d.FlagiWlasne.Numer % 10 == 10)
                e.Graphics.DrawImage(Resources.FW10, new Point(e.Bounds.X + 1, e.Bounds.Y + 2));

              // Marking the event handled stops the grid from drawing the cell's default content
              // over the icon.
              e.Handled = true;
            }
          }
        }
        if (e.Column.FieldName == "SM")
        {
          GridView view = sender as GridView;
          DataRowView r = (DataRowView)(view.GetRow(e.RowHandle));
          if (r != null)
          {
            IDokumentERP d = (IDokumentERP)r.Row.ItemArray[0];
            if (d != null)
            {
              // stanDokumentu caches the stock verdict per document Id. The check, which sums over
              // all positions, runs only the first time a document's cell is drawn. Later repaints
              // reuse the stored bool until the cache is cleared elsewhere.
              if (!stanDokumentu.ContainsKey(d.Id))
              {
                int[] mm = new[] { d.Magazyn_Id };
                // The warehouses used for the stock check come from
                // Rozwiazania.KreatorZP_MagazynyZK for this document.
                mm = Rozwiazania.KreatorZP_MagazynyZK(d);
                bool stan;
                // If the custom hook returns true, its out value is used as the verdict. Otherwise
                // the verdict is computed below, starting from "in stock" and failing on the first
                // product that is short.
                if (!Rozwiazania.KreatorZP_CzyZKGotoweBezProdukcji(out stan, d))
                {
                  stan = true;
                  foreach (IPozycjaDokumentuERP poz in d.PozycjeDokumentu)
                  {
                    if ((poz.RodzajTowaru == RodzajTowaruERP.Towar ||
                         poz.RodzajTowaru == RodzajTowaruERP.Komplet ||
                         poz.RodzajTowaru == RodzajTowaruERP.Komplet) &&
                         poz.Towar != null)
                    {
                      if (Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
                      {
                        // Quantities of every position with the same product are summed and
                        // compared with stock for the delivery code written in this position's
                        // trimmed Opis, limited to the chosen warehouses. For example, two
                        // positions of 5 and 7 units need 12. With 10 in stock for that code, the
                        // document is marked short.
                        if (d.PozycjeDokumentu.Where(p => p.Towar_Id == poz.Towar_Id).Sum(p => p.IloscMagazynowa) >
                            poz.Towar.StanyMagazynoweKodowDostaw.Where(s => s.KodDostawy == poz.Opis.Trim() && mm.Contains(s.Magazyn_Id)).Sum(s => s.Stan))
                        {
                          stan = false;
                          break;
                        }
                      }
                      else
                      {
                        // Without delivery codes, the same summed demand is compared with the
                        // product's total stock across the chosen warehouses.
                        if (d.PozycjeDokumentu.Where(p => p.Towar_Id == poz.Towar_Id).Sum(p => p.IloscMagazynowa) >
                          poz.Towar.StanyMagazynowe.Where(s => mm.Contains(s.Magazyn_Id)).Sum(s => s.Stan))
                        {
                          stan = false;
                          break;
                        }
                      }

                    }
                  }
                }
                // The status text is written into column 2 only when the verdict is first
                // computed. Cached repaints leave the text as it is.
                if (stan)
                  view.SetRowCellValue(e.RowHandle, adGridScheme1.GridView.Columns[2], "Wszystkie towary na stanie");
                else
                  view.SetRowCellValue(e.RowHandle, adGridScheme1.GridView.Columns[2], "Braki magazynowe");
                stanDokumentu.Add(d.Id, stan);
              }
              // The icon is drawn at a fixed 18x14 size, two pixels right and three pixels down
              // from the cell corner.
              if (stanDokumentu[d.Id])
                e.Graphics.DrawImage(Resources.SO, e.Bounds.X + 2, e.Bounds.Y + 3, 18, 14);
              else
                e.Graphics.DrawImage(Resources.SB, e.Bounds.X + 2, e.Bounds.Y + 3, 18, 14);

              e.Handled = true;
            }
          }
        }
      }
      catch { }
    }

    /// <summary>
    /// odświeżanie dokumnetów
    /// </summary>
    private void adGridScheme1_GridButton_Odswież(object sender, EventArgs e)
    {
      // Refreshing reloads the whole list through ZaladujListe.
      ZaladujListe();
    }

    /// <summary>
    /// Wykonuje akje na pozycjach dokumnentów
    /// </summary>
    private void f_ilosciPozycji_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex >= 0 &&
          e.ColumnIndex >= 0)
      {
        // Only link cells act on a click, and only when their Tag holds a context menu. That menu
        // opens 25 pixels below the top of the cell.
        if (f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewLinkCell)
        {
          if (f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null &&
              f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag is ContextMenuStrip)
          {
            Point lc = f_ilosciPozycji.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
            ((ContextMenuStrip)f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag).Show(f_ilosciPozycji, new Point(lc.X, lc.Y + 25));
          }
        }
      }
      // A click in Column12 commits the pending edit at once, so the new value is stored in the
      // cell without the user leaving it.
      if (e.ColumnIndex == Column12.Index)
      {
        f_ilosciPozycji.CommitEdit(DataGridViewDataErrorContexts.Commit);
      }
    }

    /// <summary>
    /// formatowanie komórki
    /// </summary>
    private void f_ilosciPozycji_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      if (e.RowIndex < 0 || e.ColumnIndex < 0)
        return;
      // The exact type is compared, so formatting applies only to plain DataGridViewLinkCell
      // instances.
      if (f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex].GetType() == typeof(DataGridViewLinkCell))
      {
        // The link color switches to white on selected cells so the link stays readable against
        // the selection highlight.
        if (f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
        {
          ((DataGridViewLinkCell)f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex]).LinkColor = Color.White;
        }
        else
        {
          ((DataGridViewLinkCell)f_ilosciPozycji.Rows[e.RowIndex].Cells[e.ColumnIndex]).LinkColor = Color.Blue;
        }
        if (e.RowIndex >= 0 &&
            e.ColumnIndex >= 0)
        {
          e.CellStyle.WrapMode = DataGridViewTriState.True;
          // The position is read from column 0 of the row being formatted.
          IPozycjaDokumentuERP poz = (IPozycjaDokumentuERP)f_ilosciPozycji[0, e.RowIndex].Value;
          // When production is organized by halls and the position has a workstation in Tag2,
          // Column2 shows a path built from the location symbol, hall symbol and workstation text,
          // separated by backslashes.
          if (e.ColumnIndex == Column2.Index && poz.Tag2 != null && Ustawienia.Handler.ParametryOgolne.ProdukcjaHalami)
          {
            e.Value = ((adBazaProdukcja.Encje.Stanowisko)poz.Tag2).Hala.Lokalizacja.Symbol + " \\ " + ((adBazaProdukcja.Encje.Stanowisko)poz.Tag2).Hala.Symbol + " \\ " + ((adBazaProdukcja.Encje.Stanowisko)poz.Tag2).ToString();
          }
        }
      }
    }

    /// <summary>
    /// Zdejmuje atrybut topmost
    /// </summary>
    private void F_KreatorZlecen_Shown(object sender, EventArgs e)
    {
      // The form can open above other windows and is then released, so it no longer stays on top
      // once shown.
      TopMost = false;
    }

    /// <summary>
    /// Zmienia status flagi
    /// </summary>
    private void f_stanyPPzProdukcji_CheckedChanged(object sender, EventArgs e)
    {
      // The checkbox value is saved at once for the selected user.
      Ustawienia.Handler.ParametryIndywidualne.KreaorStanyPPzProdukcji(Ustawienia.Handler.WybranyUżytkownik, f_stanyPPzProdukcji.Checked);
    }

    /// <summary>
    /// Zmienia status flagi
    /// </summary>
    private void f_nieSumujPozycji_CheckedChanged(object sender, EventArgs e)
    {
      f_panelKodyDostaw.Visible = false;
      // The "do not sum positions" choice is saved per user as the splitting preference.
      Ustawienia.Handler.ParametryIndywidualne.KreaorRozbijajPozycje(Ustawienia.Handler.WybranyUżytkownik, f_nieSumujPozycji.Checked);
    }

    /// <summary>
    /// Zmienia status flagi
    /// </summary>
    private void f_ignorujPozycjeMasowe_CheckedChanged(object sender, EventArgs e)
    {
      f_panelKodyDostaw.Visible = false;
      // The choice to ignore bulk positions is saved per user.
      Ustawienia.Handler.ParametryIndywidualne.KreaorIgnorujMasowe(Ustawienia.Handler.WybranyUżytkownik, f_ignorujPozycjeMasowe.Checked);
    }

    /// <summary>
    /// Ustawia ilość dla wybranej pozycji
    /// </summary>
    private void f_ustawIlosc_Click(object sender, EventArgs e)
    {
      f_panelKodyDostaw.Visible = false;
      if (f_ilosciPozycji.SelectedCells.Count > 0)
      {
        // The dialog's starting value comes from the position in the row of the first selected
        // cell.
        IPozycjaDokumentuERP poz = (IPozycjaDokumentuERP)f_ilosciPozycji[0, f_ilosciPozycji.SelectedCells[0].RowIndex].Value;
        using (adKontrolki.Okna.adInputNumericBox ad = new adKontrolki.Okna.adInputNumericBox())
        {
          // The accepted range is 0 to 9999999 with three decimal places.
          if (ad.ShowDialog("Podaj ilość do zlecenia", "Ilość do zlecenia:", poz.Ilosc, 0, 9999999, 3, 1) == DialogResult.OK)
          {
            // Every selected cell's row is updated, so several cells in one row write the same
            // position more than once with the same value.
            foreach (DataGridViewCell cell in f_ilosciPozycji.SelectedCells)
            {
              IPozycjaDokumentuERP pok = (IPozycjaDokumentuERP)f_ilosciPozycji[0, cell.RowIndex].Value;
              pok.Ilosc = ad.ResultValue;
              // The warehouse quantity is the entered quantity divided by the product's unit
              // conversion factor. For example, 12 divided by a factor of 4 gives 3.
              pok.IloscMagazynowa = ad.ResultValue / pok.Towar.PrzelicznikJm;
            }
          }
          // The positions are recounted whether the dialog was accepted or cancelled.
          IloscPozycjiZK();
        }
      }
    }

    /// <summary>
    /// Zarządzanie towarem
    /// </summary>
    private void f_zarzadzajWyrobem_Click(object sender, EventArgs e)
    {
      f_panelKodyDostaw.Visible = false;
      if (f_ilosciPozycji.SelectedCells.Count > 0)
      {
        IPozycjaDokumentuERP poz = (IPozycjaDokumentuERP)f_ilosciPozycji[0, f_ilosciPozycji.SelectedCells[0].RowIndex].Value;
        // The rest runs only when the product management window reports a change for the product
        // of the first selected row.
        if ((Z_Towary.ZarzadzajAsortymentem(poz.Towar_Id, FindForm())))
        {
          // Both buffers are cleared so the next reads fetch current product data.
          buffor.WyczyscBufory(false, false); // odświeżenie danych
          buffor2.WyczyscBufory(false, false);

          // Each chosen position gets its product object replaced from the refreshed buffer, so
          // later steps see the edited data.
          foreach (IPozycjaDokumentuERP pok in wybranePozycje.OrderBy(p => p.Id))
          {
            pok.Towar = buffor.GetTowarGT(pok.Towar_Id);
          }

          // The form and slider panel are disabled while the two button handlers rebuild their
          // views, so the user cannot act on half-updated data. DoEvents lets the disabled state
          // paint first.
          this.Enabled = false;
          adSliderPanel1.Enabled = false;
          adSliderPanel1.WylaczPrzewijanie = true;
          Application.DoEvents();
          simpleButton4_Click(null, null);
          simpleButton5_Click(null, null);
          Application.DoEvents();
          this.Enabled = true;
          adSliderPanel1.Enabled = true;
          adSliderPanel1.WylaczPrzewijanie = false;
        }
      }
    }

    private void f_kodyDostaw_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Zaznacza wszystkie magazyny wyrobów gotowych
    /// </summary>
    private void f_zaznaczMagWG_Click(object sender, EventArgs e)
    {
      // The button's Tag stores the next action: "1" checks all finished-goods warehouses and "0"
      // unchecks them. The icon and caption flip to describe the opposite action.
      if (((Control)f_zaznaczMagWG).Tag.NaString() == "1")
      {
        f_mag_gotowe.CheckAll();
        f_zaznaczMagWG.Image = Resources.haczyki20;
        f_zaznaczMagWG.Text = "Odznacz wszystko";
        f_zaznaczMagWG.Tag = "0";
      }
      else
      {
        f_mag_gotowe.UnCheckAll();
        f_zaznaczMagWG.Image = Resources.unhaczyki20;
        f_zaznaczMagWG.Text = "Zaznacz wszystko";
        f_zaznaczMagWG.Tag = "1";
      }
    }
    /// <summary>
    /// Zaznacza wszystkie magazyny wyrobów pośrednich
    /// </summary>
    private void f_zaznaczMagPP_Click(object sender, EventArgs e)
    {
      // The same Tag-driven toggle is used for the intermediate-goods warehouse list.
      if (((Control)f_zaznaczMagPP).Tag.NaString() == "1")
      {
        f_mag_komplety.CheckAll();
        f_zaznaczMagPP.Image = Resources.haczyki20;
        f_zaznaczMagPP.Text = "Odznacz wszystko";
        f_zaznaczMagPP.Tag = "0";
      }
      else
      {
        f_mag_komplety.UnCheckAll();
        f_zaznaczMagPP.Image = Resources.unhaczyki20;
        f_zaznaczMagPP.Text = "Zaznacz wszystko";
        f_zaznaczMagPP.Tag = "1";
      }
    }

    /// <summary>
    /// Zaznacza wszystkie magazyny surowców
    /// </summary>    
    private void f_zaznaczMagSUR_Click(object sender, EventArgs e)
    {
      // The same Tag-driven toggle is used for the raw-materials warehouse list.
      if (((Control)f_zaznaczMagSUR).Tag.NaString() == "1")
      {
        f_mag_surowce.CheckAll();
        f_zaznaczMagSUR.Image = Resources.haczyki20;
        f_zaznaczMagSUR.Text = "Odznacz wszystko";
        f_zaznaczMagSUR.Tag = "0";
      }
      else
      {
        f_mag_surowce.UnCheckAll();
        f_zaznaczMagSUR.Image = Resources.unhaczyki20;
        f_zaznaczMagSUR.Text = "Zaznacz wszystko";
        f_zaznaczMagSUR.Tag = "1";
      }
    }
  }
}
