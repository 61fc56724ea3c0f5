/*
 * Handles the events of a form where an assignment held in the `przydzial` field is finished:
 * quantities entered, dates corrected, material grids edited and the result confirmed. Changes to
 * the two quantity editors, `f_kompletow` and `f_kompletow2`, both go through
 * `f_kompletow_ValueChanged`. That handler recomputes norm times with `ObliczCzasyNorm` and
 * decides whether `f_ok` (finish) or `f_okRata` (finish in part) is shown, according to the
 * general settings in `Ustawienia.Handler.ParametryOgolne`. Tile buttons scroll four grids, grid
 * cells are kept as three-decimal text, and the on-screen keyboard is shown or hidden as fields
 * gain and lose focus. Confirmation is handed to `Rozwiazania.OknoFinalizacjiProdukcji_Zatwierdz`.
 */
using adKontrolki;
using adWspolne;
using DevExpress.XtraEditors;
using Produkcja.Interfejs.Pracownicza;
using Produkcja.IndywidualneRozwiazania;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Produkcja.Interfejs.Pracownicza.EkranZadania;
using adBazaProdukcja.Encje;
using Encje = adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;

namespace Produkcja.Interfejs.Pracownicza
{
    public partial class F_KonczenieProdukcji : Form
    {
        /// <summary>
        /// Chooses which confirm buttons are visible after either quantity changes. The repeated
        /// long condition parses as A || (B &amp;&amp; C), because &amp;&amp; binds tighter than
        /// ||. A is a setting of NaWszystkie or NaWszystkieTZC. B means no preparation is required,
        /// read from the norm or, without a norm, from `RodzajPrzygotowania_z_reki`. C is a setting
        /// of TylkoBezPrzygotowan or TylkoBezPrzygotowanTZC. When the condition holds, `f_okRata`
        /// is shown, and the TZC variants also hide `f_ok`, so only a partial finish is offered.
        /// </summary>
        private void f_kompletow_ValueChanged(object sender, EventArgs e)
        {
            // Norms that correct only components take this shorter path. Here only `f_kompletow`
            // is compared with the assigned quantity, and there is no zero reset, material refresh
            // or zero-result check.
            if (przydzial != null && przydzial.NormaProdukcji != null
                && (przydzial.NormaProdukcji.KorygowanieSkladnikow == Encje.RodzajKorygowania.TylkoSkladniki || przydzial.NormaProdukcji.KorygowanieSkladnikow == Encje.RodzajKorygowania.TylkoSkladnikiStale))
            {
                // Recomputed before the buttons are chosen, so the times match the new quantity.
                ObliczCzasyNorm();
                // Entering less than the assigned quantity is what makes a partial finish
                // possible.
                if (f_kompletow.Value < przydzial.Ilosc)
                {
                    if ((Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty == UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.NaWszystkie
                                         || Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty == UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.NaWszystkieTZC)
                                        || ((przydzial.NormaProdukcji == null && przydzial.RodzajPrzygotowania_z_reki == Encje.RodzajPrzygotowania.NieWymaga) || (przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.RodzajPrzygotowania == Encje.RodzajPrzygotowania.NieWymaga))
                                        && (Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty == UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.TylkoBezPrzygotowan
                                            || Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty == UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.TylkoBezPrzygotowanTZC))
                    {
                        f_okRata.Visible = true;
                        if (Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty == UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.NaWszystkieTZC
                                            || Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty == UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.TylkoBezPrzygotowanTZC) f_ok.Visible = false;
                        else f_ok.Visible = true;
                    }
                    else
                    {
                        f_okRata.Visible = false;
                        f_ok.Visible = true;
                    }
                }
                else
                {
                    // At or above the assigned quantity, a partial finish is offered only when
                    // there is a paired assignment. The combined quantity must then exceed the
                    // entered value by at least 2. For example, with `Ilosc` 10 and
                    // `Sparowany.Ilosc` 5, entering 13 leaves 2 and shows `f_okRata`, while
                    // entering 14 leaves 1 and hides it.
                    if (przydzial.Sparowany == null) f_okRata.Visible = false;
                    else
                    {
                        if (przydzial.Ilosc + przydzial.Sparowany.Ilosc > f_kompletow.Value && przydzial.Ilosc + przydzial.Sparowany.Ilosc - f_kompletow.Value >= 2) f_okRata.Visible = true;
                        else f_okRata.Visible = false;
                    }
                    f_ok.Visible = true;
                }
            }
            else
            {
                // An editor whose maximum is 0 cannot hold a positive value, so it is reset to 0.
                // That call then skips the recomputation and the button update below.
                if (f_kompletow.Properties.MaxValue == 0 && f_kompletow.Value > 0)
                {
                    f_kompletow.Value = 0;
                }
                else if (f_kompletow2.Properties.MaxValue == 0 && f_kompletow2.Value > 0)
                {
                    f_kompletow2.Value = 0;
                }
                else
                {
                    ObliczCzasyNorm();
                    if (przydzial != null)
                    {
                        ListaSurowcow(false); //żeby oszakować spalone materiały
                        // For piecework assignments, when the setting forbids a zero result and
                        // both quantities are 0, both buttons are hidden so the form cannot be
                        // confirmed.
                        if (przydzial.Akordowy && f_kompletow.Value + f_kompletow2.Value == 0 && Ustawienia.Handler.ParametryOgolne.ZakazWynikuZeroPrzydzialuAkordowego)
                        {
                            f_okRata.Visible = false;
                            f_ok.Visible = false;
                        }
                        else
                        {
                            // Test norms compare against the assigned quantity according to
                            // `KonczeniePrzydzialowNaRatyTestowej`. For example, with `Ilosc` 10,
                            // `f_kompletow` 6 and `f_kompletow2` 4: WliczajWszystko sums to 10,
                            // which is not below 10, so only `f_ok` is shown.
                            // WliczajTylkoIloscOkej compares 6 < 10, so the partial-finish rule is
                            // applied.
                            if (przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.Testowy)
                            {
                                if ((Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRatyTestowej == UstawieniaProdukcja.KonczeniePrzydzialowNaRatyTestowej.WliczajWszystko && f_kompletow.Value + f_kompletow2.Value < przydzial.Ilosc)
                                    || (Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRatyTestowej == UstawieniaProdukcja.KonczeniePrzydzialowNaRatyTestowej.WliczajTylkoIloscOkej && f_kompletow.Value < przydzial.Ilosc))
                                {
                                    if ((Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty == UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.NaWszystkie
                                         || Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty == UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.NaWszystkieTZC)
                                        || ((przydzial.NormaProdukcji == null && przydzial.RodzajPrzygotowania_z_reki == Encje.RodzajPrzygotowania.NieWymaga) || (przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.RodzajPrzygotowania == Encje.RodzajPrzygotowania.NieWymaga))
                                        && (Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty == UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.TylkoBezPrzygotowan
                                            || Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty == UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.TylkoBezPrzygotowanTZC))
                                    {
                                        f_okRata.Visible = true;
                                        if (Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty == UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.NaWszystkieTZC
                                                            || Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty == UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.TylkoBezPrzygotowanTZC) f_ok.Visible = false;
                                        else f_ok.Visible = true;
                                    }
                                    else
                                    {
                                        f_okRata.Visible = false;
                                        f_ok.Visible = true;
                                    }
                                }
                                else
                                {
                                    // A complete test result offers only the normal finish, and
                                    // the paired assignment is not consulted.
                                    f_okRata.Visible = false;
                                    f_ok.Visible = true;
                                }
                            }
                            else if (f_kompletow.Value < przydzial.Ilosc)
                            {
                                if ((Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty == UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.NaWszystkie
                                     || Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty == UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.NaWszystkieTZC)
                                    || ((przydzial.NormaProdukcji == null && przydzial.RodzajPrzygotowania_z_reki == Encje.RodzajPrzygotowania.NieWymaga) || (przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.RodzajPrzygotowania == Encje.RodzajPrzygotowania.NieWymaga))
                                    && (Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty == UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.TylkoBezPrzygotowan
                                        || Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty == UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.TylkoBezPrzygotowanTZC))
                                {
                                    f_okRata.Visible = true;
                                    if (Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty == UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.NaWszystkieTZC
                                                        || Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty == UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.TylkoBezPrzygotowanTZC) f_ok.Visible = false;
                                    else f_ok.Visible = true;
                                }
                                else
                                {
                                    f_okRata.Visible = false;
                                    f_ok.Visible = true;
                                }
                            }
                            else
                            {
                                // Same paired-assignment rule as in the component-only branch
                                // above.
                                if (przydzial.Sparowany == null) f_okRata.Visible = false;
                                else
                                {
                                    if (przydzial.Ilosc + przydzial.Sparowany.Ilosc > f_kompletow.Value && przydzial.Ilosc + przydzial.Sparowany.Ilosc - f_kompletow.Value >= 2) f_okRata.Visible = true;
                                    else f_okRata.Visible = false;
                                }
                                f_ok.Visible = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the background colour of both quantity editors and paints the confirm button
        /// green before delegating. Everything else about confirming happens in
        /// `Rozwiazania.OknoFinalizacjiProdukcji_Zatwierdz`, which receives this form and the
        /// current assignment.
        /// </summary>
        private void f_zatwierdz_Click(object sender, EventArgs e)
        {
            f_kompletow.BackColor = Color.White;
            f_kompletow2.BackColor = Color.White;
            f_zatwierdz.BackColor = Color.FromArgb(00, 0xc0, 00);
            Rozwiazania.OknoFinalizacjiProdukcji_Zatwierdz(this, przydzial);
        }

        private void f_odrzuty_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Index -1 means a header cell, so header clicks never open the keyboard.
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                // Only the two editable columns of `f_odrzuty` bring up the on-screen keyboard.
                if (e.ColumnIndex == Column4.Index || e.ColumnIndex == Column6.Index)
                {
                    if (!Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa) adKlawiaturaEkranowa.Pokaz(Ustawienia.Handler.ParametryOgolne.TrybTabletuSR);
                }
            }
        }

        private void F_KonczenieProdukcji_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The keyboard is hidden here as well as in `FormClosing`, so `Ukryj` runs twice on a
            // normal close.
            adKlawiaturaEkranowa.Ukryj();
        }

        private void F_KonczenieProdukcji_FormClosing(object sender, FormClosingEventArgs e)
        {
            adKlawiaturaEkranowa.Ukryj();
        }

        /// <summary>
        /// These four tile handlers scroll `f_odrzuty`. This one jumps to the last row, and the
        /// row-count check skips an empty grid.
        /// </summary>
        private void f_suerowce_VV_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (f_odrzuty.RowCount > 0) f_odrzuty.FirstDisplayedScrollingRowIndex = f_odrzuty.RowCount - 1;
        }

        private void f_surowce_V_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // Scrolls two rows down, clamped to the last row. An empty grid is left as it is.
            int i = f_odrzuty.FirstDisplayedScrollingRowIndex + 2;
            // For example, with 5 rows and row 3 at the top, 3 + 2 = 5 is clamped to 4.
            if (i > f_odrzuty.RowCount - 1) i = f_odrzuty.RowCount - 1;
            if (i >= 0) f_odrzuty.FirstDisplayedScrollingRowIndex = i;
        }

        private void f_surowce_X_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // Scrolls two rows up, clamped to the first row. For example, 1 - 2 = -1 becomes 0.
            int i = f_odrzuty.FirstDisplayedScrollingRowIndex - 2;
            if (i < 0) i = 0;
            f_odrzuty.FirstDisplayedScrollingRowIndex = i;
        }

        private void f_surowce_XX_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // Jumps to the first row.
            f_odrzuty.FirstDisplayedScrollingRowIndex = 0;
        }

        private void f_edytujDS_Click(object sender, EventArgs e)
        {
            // When the setting requires authorisation, the worker's station must pass the
            // credential dialog, or nothing is changed.
            if (Ustawienia.Handler.ParametryOgolne.EdycjaCzasowNaWP == UstawieniaProdukcja.EdycjaCzasowNaWP.Autoryzacja)
            {
                using (F_Poswiadczenie f = new F_Poswiadczenie()) if (f.ShowDialog(przydzial.StanowiskoPracownika) != DialogResult.OK) return;
            }

            using (F_ZmianaDaty f = new F_ZmianaDaty())
            {
                // `f_DataRozpoczecia.Tag` must already hold a `DateTime`, because it is unboxed
                // both to seed the dialog and to compare with the end date.
                if (f.PopUp((DateTime)f_DataRozpoczecia.Tag, "Zmiana daty rozpoczęcia", "Zmień datę rozpoczęcia Przydziału") == DialogResult.OK)
                {
                    // Seconds are dropped. For example, 10:45:30 is stored as 10:45:00.
                    f_DataRozpoczecia.Tag = new DateTime(f.ValueData.Year, f.ValueData.Month, f.ValueData.Day, f.ValueData.Hour, f.ValueData.Minute, 0);
                    // Keeps start ≤ end. For example, with the end at 10:30, choosing 10:45 moves
                    // the start to 10:30.
                    if ((DateTime)f_DataRozpoczecia.Tag > (DateTime)f_dataZakonczenia.Tag) f_DataRozpoczecia.Tag = f_dataZakonczenia.Tag;
                    f_DataRozpoczecia.Text = ((DateTime)f_DataRozpoczecia.Tag).ToString("dd.MM.yyyy HH:mm:ss");
                }
                // Runs even when the dialog is cancelled, so times are recomputed either way.
                ObliczCzasyNorm();
            }
        }

        private void f_edytujDZ_Click(object sender, EventArgs e)
        {
            // Same authorisation gate as for the start date.
            if (Ustawienia.Handler.ParametryOgolne.EdycjaCzasowNaWP == UstawieniaProdukcja.EdycjaCzasowNaWP.Autoryzacja)
            {
                using (F_Poswiadczenie f = new F_Poswiadczenie()) if (f.ShowDialog(przydzial.StanowiskoPracownika) != DialogResult.OK) return;
            }

            using (F_ZmianaDaty f = new F_ZmianaDaty())
            {
                if (f.PopUp((DateTime)f_dataZakonczenia.Tag, "Zmiana daty zakończenia", "Zmień datę zakończenia Przydziału") == DialogResult.OK)
                {
                    // Seconds are dropped, as for the start date.
                    f_dataZakonczenia.Tag = new DateTime(f.ValueData.Year, f.ValueData.Month, f.ValueData.Day, f.ValueData.Hour, f.ValueData.Minute, 0);
                    // An end earlier than the start is raised to the start, which keeps start ≤
                    // end from this side too.
                    if ((DateTime)f_dataZakonczenia.Tag < (DateTime)f_DataRozpoczecia.Tag) f_dataZakonczenia.Tag = f_DataRozpoczecia.Tag;
                    f_dataZakonczenia.Text = ((DateTime)f_dataZakonczenia.Tag).ToString("dd.MM.yyyy HH:mm:ss");
                }
                // Runs even when the dialog is cancelled, as in `f_edytujDS_Click`.
                ObliczCzasyNorm();
            }
        }

        private void f_aa_CheckedChanged(object sender, EventArgs e)
        {
            // The check box shows its state as "X" on green or a blank on light blue;
            // `f_drukEtykiety` uses the same scheme.
            if (f_aa.Checked)
            {
                f_aa.Text = "X";
                f_aa.Appearance.BackColor = Color.Green;
            }
            else
            {
                f_aa.Text = " ";
                f_aa.Appearance.BackColor = Color.LightSkyBlue;
            }
        }

        private void f_kompletow_Enter(object sender, EventArgs e)
        {
            // A disabled editor does not open the keyboard. The tablet-mode flag is passed on to
            // `Pokaz`.
            if (f_kompletow.Enabled)
                if (!Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa) adKlawiaturaEkranowa.Pokaz(Ustawienia.Handler.ParametryOgolne.TrybTabletuSR);
        }

        private void f_kompletow_Leave(object sender, EventArgs e)
        {
            if (f_kompletow.Enabled)
            {
                // In tablet mode the keyboard stays up after focus leaves, as it was also shown
                // when the form appeared.
                if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) adKlawiaturaEkranowa.Ukryj();
            }
        }

        private void f_kompletow2_minus_Click(object sender, EventArgs e)
        {
            // Nothing is done at 0. Otherwise the value steps down to the previous multiple of
            // `Increment`, and a result below `MinValue` is replaced by `MinValue`.
            if (f_kompletow2.Value > 0)
            {
                if (PlusMinus(f_kompletow2.Value, -f_kompletow2.Properties.Increment) >= f_kompletow2.Properties.MinValue) f_kompletow2.Value = PlusMinus(f_kompletow2.Value, -f_kompletow2.Properties.Increment);
                else f_kompletow2.Value = f_kompletow2.Properties.MinValue;
            }
            // Times are recomputed after every click, even when the value did not change.
            ObliczCzasyNorm();
        }

        private void f_kompletow2_plus_Click(object sender, EventArgs e)
        {
            // Steps up to the next multiple of `Increment`, and a result above `MaxValue` is
            // capped at `MaxValue`. Unlike minus, there is no guard around the step.
            if (PlusMinus(f_kompletow2.Value, +f_kompletow2.Properties.Increment) <= f_kompletow2.Properties.MaxValue) f_kompletow2.Value = PlusMinus(f_kompletow2.Value, +f_kompletow2.Properties.Increment);
            else f_kompletow2.Value = f_kompletow2.Properties.MaxValue;
            ObliczCzasyNorm();
        }

        private void f_kompletow2_Enter(object sender, EventArgs e)
        {
            if (!Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa) adKlawiaturaEkranowa.Pokaz(Ustawienia.Handler.ParametryOgolne.TrybTabletuSR);
        }

        private void f_kompletow2_ValueChanged(object sender, EventArgs e)
        {
            // Both editors share one handler, so changing either re-evaluates the buttons, and
            // some rules use their sum.
            f_kompletow_ValueChanged(sender, e);
        }

        private void f_kompletow2_Leave(object sender, EventArgs e)
        {
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) adKlawiaturaEkranowa.Ukryj();
        }

        private void tileItem1_ItemClick(object sender, TileItemEventArgs e)
        {
            // These four tile handlers scroll `f_surowce` the same way: to the last row, down two,
            // up two, or to the top.
            if (f_surowce.RowCount > 0) f_surowce.FirstDisplayedScrollingRowIndex = f_surowce.RowCount - 1;
        }

        private void tileItem2_ItemClick(object sender, TileItemEventArgs e)
        {
            // Two rows down, clamped to the last row; nothing happens on an empty grid.
            int i = f_surowce.FirstDisplayedScrollingRowIndex + 2;
            if (i > f_surowce.RowCount - 1) i = f_surowce.RowCount - 1;
            if (i >= 0) f_surowce.FirstDisplayedScrollingRowIndex = i;
        }

        private void tileItem3_ItemClick(object sender, TileItemEventArgs e)
        {
            // Two rows up, clamped to 0.
            int i = f_surowce.FirstDisplayedScrollingRowIndex - 2;
            if (i < 0) i = 0;
            f_surowce.FirstDisplayedScrollingRowIndex = i;
        }

        private void tileItem4_ItemClick(object sender, TileItemEventArgs e)
        {
            f_surowce.FirstDisplayedScrollingRowIndex = 0;
        }

        private void f_surowce_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                // Column 3 holds the quantity as text with three decimals. Any other value is
                // reparsed and reformatted, and unparsable text becomes a formatted 0.
                if (e.ColumnIndex == 3)
                {
                    decimal d;
                    if (decimal.TryParse(f_surowce.Rows[e.RowIndex].Cells[3].Value.NaString(), out d))
                    {
                        // Writing the cell raises `CellValueChanged` again. The equality check
                        // makes that second call a no-op, which stops the recursion.
                        if (f_surowce.Rows[e.RowIndex].Cells[3].Value.NaString() != string.Format("{0:# ##0.000}", d))
                            f_surowce.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", d);
                    }
                    else
                    {
                        if (f_surowce.Rows[e.RowIndex].Cells[3].Value.NaString() != string.Format("{0:# ##0.000}", 0))
                            f_surowce.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", 0);
                    }
                }
            }
        }

        private void f_surowce_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                // Column 2 acts as a minus button for column 3, with a floor of 0. For example,
                // 2.250 becomes 1.250, and 0.5 becomes 0.
                if (e.ColumnIndex == 2)
                {
                    if (Convert.ToDecimal(f_surowce.Rows[e.RowIndex].Cells[3].Value) > 1)
                    {
                        f_surowce.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", Convert.ToDecimal(f_surowce.Rows[e.RowIndex].Cells[3].Value) - 1);
                    }
                    else
                    {
                        f_surowce.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", 0);
                    }
                }
                // Column 4 acts as a plus button for column 3, adding 1 with no upper limit.
                if (e.ColumnIndex == 4)
                {
                    f_surowce.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", Convert.ToDecimal(f_surowce.Rows[e.RowIndex].Cells[3].Value) + 1);
                }
            }
        }

        private void f_surowce_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                // Only the two editable columns of `f_surowce` open the keyboard.
                if (e.ColumnIndex == this.dataGridViewTextBoxColumn3.Index || e.ColumnIndex == this.dataGridViewTextBoxColumn4.Index)
                {
                    if (!Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa) adKlawiaturaEkranowa.Pokaz(Ustawienia.Handler.ParametryOgolne.TrybTabletuSR);
                }
            }
        }

        private void f_drukEtykiety_CheckedChanged(object sender, EventArgs e)
        {
            // Same "X" on green or blank on light blue display as `f_aa`.
            if (f_drukEtykiety.Checked)
            {
                f_drukEtykiety.Text = "X";
                f_drukEtykiety.Appearance.BackColor = Color.Green;
            }
            else
            {
                f_drukEtykiety.Text = " ";
                f_drukEtykiety.Appearance.BackColor = Color.LightSkyBlue;
            }
        }

        private void f_kompletow2_minus_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void f_kompletow2_plus_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void f_kompletow_minus_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void f_kompletow_plus_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void f_zatwierdz_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void f_drukEtykiety_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void f_aa_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void f_zatwierdz_MouseDown(object sender, MouseEventArgs e)
        {
            // Confirms as soon as the button is pressed rather than when it is released.
            // `f_zatwierdz_Click` uses neither `sender` nor `e`, so passing null is harmless; a
            // disabled button does nothing.
            if (f_zatwierdz.Enabled) f_zatwierdz_Click(null, null);
        }

        private void F_KonczenieProdukcji_Shown(object sender, EventArgs e)
        {
            // Activates the form first, then opens the keyboard at once in tablet mode unless the
            // keyboard is switched off.
            this.Activate();
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                if (!Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa) adKlawiaturaEkranowa.Pokaz(true);
        }

        private void tileItem5_ItemClick(object sender, TileItemEventArgs e)
        {
            // These four tile handlers scroll `f_dodatkowe`, using the same clamping as the other
            // grids.
            if (f_dodatkowe.RowCount > 0) f_dodatkowe.FirstDisplayedScrollingRowIndex = f_dodatkowe.RowCount - 1;
        }

        private void tileItem6_ItemClick(object sender, TileItemEventArgs e)
        {
            // Two rows down, clamped to the last row; an empty grid is left alone.
            int i = f_dodatkowe.FirstDisplayedScrollingRowIndex + 2;
            if (i > f_dodatkowe.RowCount - 1) i = f_dodatkowe.RowCount - 1;
            if (i >= 0) f_dodatkowe.FirstDisplayedScrollingRowIndex = i;
        }

        private void tileItem7_ItemClick(object sender, TileItemEventArgs e)
        {
            // Two rows up, clamped to 0.
            int i = f_dodatkowe.FirstDisplayedScrollingRowIndex - 2;
            if (i < 0) i = 0;
            f_dodatkowe.FirstDisplayedScrollingRowIndex = i;
        }

        private void tileItem8_ItemClick(object sender, TileItemEventArgs e)
        {
            f_dodatkowe.FirstDisplayedScrollingRowIndex = 0;
        }

        private void f_dodatkowe_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                // The row holds two counters. Columns 2 and 4 decrease and increase column 3, and
                // columns 5 and 7 do the same for column 6. Decrements floor at 0, so a value of 1
                // or less becomes 0.
                if (e.ColumnIndex == 2)
                {
                    if (Convert.ToDecimal(f_dodatkowe.Rows[e.RowIndex].Cells[3].Value) > 1)
                    {
                        f_dodatkowe.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", Convert.ToDecimal(f_dodatkowe.Rows[e.RowIndex].Cells[3].Value) - 1);
                    }
                    else
                    {
                        f_dodatkowe.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", 0);
                    }
                }
                if (e.ColumnIndex == 4)
                {
                    f_dodatkowe.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", Convert.ToDecimal(f_dodatkowe.Rows[e.RowIndex].Cells[3].Value) + 1);
                }
                // Second counter, column 6, with the same floor-at-0 rule.
                if (e.ColumnIndex == 5)
                {
                    if (Convert.ToDecimal(f_dodatkowe.Rows[e.RowIndex].Cells[6].Value) > 1)
                    {
                        f_dodatkowe.Rows[e.RowIndex].Cells[6].Value = string.Format("{0:# ##0.000}", Convert.ToDecimal(f_dodatkowe.Rows[e.RowIndex].Cells[6].Value) - 1);
                    }
                    else
                    {
                        f_dodatkowe.Rows[e.RowIndex].Cells[6].Value = string.Format("{0:# ##0.000}", 0);
                    }
                }
                if (e.ColumnIndex == 7)
                {
                    f_dodatkowe.Rows[e.RowIndex].Cells[6].Value = string.Format("{0:# ##0.000}", Convert.ToDecimal(f_dodatkowe.Rows[e.RowIndex].Cells[6].Value) + 1);
                }
            }
        }

        private void f_dodatkowe_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                // Only the two editable value columns of `f_dodatkowe` open the keyboard.
                if (e.ColumnIndex == this.dataGridViewTextBoxColumn7.Index || e.ColumnIndex == this.Column8.Index)
                {
                    if (!Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa) adKlawiaturaEkranowa.Pokaz(Ustawienia.Handler.ParametryOgolne.TrybTabletuSR);
                }
            }
        }

        private void f_dodatkowe_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                // Columns 3 and 6 are normalised to three decimals exactly as in `f_surowce`.
                // Unparsable text becomes 0, and the equality check stops the re-raised event from
                // looping.
                if (e.ColumnIndex == 3)
                {
                    decimal d;
                    if (decimal.TryParse(f_dodatkowe.Rows[e.RowIndex].Cells[3].Value.NaString(), out d))
                    {
                        if (f_dodatkowe.Rows[e.RowIndex].Cells[3].Value.NaString() != string.Format("{0:# ##0.000}", d))
                            f_dodatkowe.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", d);
                    }
                    else
                    {
                        if (f_dodatkowe.Rows[e.RowIndex].Cells[3].Value.NaString() != string.Format("{0:# ##0.000}", 0))
                            f_dodatkowe.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", 0);
                    }
                }
                if (e.ColumnIndex == 6)
                {
                    decimal d;
                    if (decimal.TryParse(f_dodatkowe.Rows[e.RowIndex].Cells[6].Value.NaString(), out d))
                    {
                        if (f_dodatkowe.Rows[e.RowIndex].Cells[6].Value.NaString() != string.Format("{0:# ##0.000}", d))
                            f_dodatkowe.Rows[e.RowIndex].Cells[6].Value = string.Format("{0:# ##0.000}", d);
                    }
                    else
                    {
                        if (f_dodatkowe.Rows[e.RowIndex].Cells[6].Value.NaString() != string.Format("{0:# ##0.000}", 0))
                            f_dodatkowe.Rows[e.RowIndex].Cells[6].Value = string.Format("{0:# ##0.000}", 0);
                    }
                }
            }
        }

        private void f_uwagi_Enter(object sender, EventArgs e)
        {
            // Same keyboard rules as the quantity editors: shown unless switched off, and kept
            // open in tablet mode.
            if (!Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa) adKlawiaturaEkranowa.Pokaz(Ustawienia.Handler.ParametryOgolne.TrybTabletuSR);
        }

        private void f_uwagi_Leave(object sender, EventArgs e)
        {
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) adKlawiaturaEkranowa.Ukryj();
        }

        private void f_kompletow_KeyDown(object sender, KeyEventArgs e)
        {
            // F12 in the quantity editor enables the label-print and `f_aa` toggles. Nothing in
            // these handlers disables them again.
            if (e.KeyCode == Keys.F12)
            {
                f_drukEtykiety.Enabled = true;
                f_aa.Enabled = true;
            }
        }
        /// <summary>
        /// Moves a value by one step and snaps it to the step grid, rounding to 3 decimals. A value
        /// on the grid just moves by the step: 2.5 with +0.5 gives 3.0. A value off the grid goes
        /// to the neighbouring multiple: 2.3 with +0.5 truncates 4.6 to 4, giving 2.0 + 0.5 = 2.5,
        /// and 2.3 with -0.5 gives 2.0. A step of 0 throws `DivideByZeroException` on the modulo.
        /// </summary>
        private decimal PlusMinus(decimal obecnaWartosc, decimal skok)
        {
            if (obecnaWartosc % skok != 0)
            {
                if (skok > 0) return Math.Round((int)(obecnaWartosc / skok) * skok + skok, 3);
                else return Math.Round((int)(obecnaWartosc / -skok) * -skok, 3);
            }
            else
            {
                return Math.Round(obecnaWartosc + skok, 3);
            }
        }

        private void c_SRpalety1_WznowBlokowanie(object sender, EventArgs e)
        {
            // Reloads the assignment by `Id` from the production, warehouse and staff databases.
            // If loading fails, the form keeps its current data.
            if (Encje.Przydział.Wczytaj(out Encje.Przydział wczytany, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, przydzial.Id, false))
            {
                przydzial.OdrzutyProdukcji = wczytany.OdrzutyProdukcji;
                przydzial.Palety = wczytany.Palety;
                // Only rejects and pallets are taken from the reloaded copy. Their back-references
                // are pointed at the form's own `przydzial`, so later code navigates the object
                // this form holds rather than the temporary one.
                foreach (Encje.OdrzutProdukcji op in przydzial.OdrzutyProdukcji)
                {
                    op.Przydzial = przydzial;
                }
                foreach (Encje.Paleta pl in przydzial.Palety)
                {
                    pl.Przydzial = przydzial;
                }
                c_SRpalety1.PokazPrzydzial(stanowisko, przydzial, Ustawienia.Handler.WybranaStacja, pracownik);
                // The finished quantity becomes the pallet total, which goes through the quantity
                // change handling above.
                f_kompletow.Value = przydzial.Palety.Sum(p => p.Ilosc);
            }
        }

        private void F_KonczenieProdukcji_Resize(object sender, EventArgs e)
        {
            // Passes the resize on to the pallet control.
            c_SRpalety1.Resizem();
        }

        private void tileItem9_ItemClick(object sender, TileItemEventArgs e)
        {
            // These four tile handlers scroll `f_koszty`, using the same pattern as the other
            // grids.
            if (f_koszty.RowCount > 0) f_koszty.FirstDisplayedScrollingRowIndex = f_koszty.RowCount - 1;
        }

        private void tileItem10_ItemClick(object sender, TileItemEventArgs e)
        {
            // Two rows down, clamped to the last row; an empty grid is left alone.
            int i = f_koszty.FirstDisplayedScrollingRowIndex + 2;
            if (i > f_koszty.RowCount - 1) i = f_koszty.RowCount - 1;
            if (i >= 0) f_koszty.FirstDisplayedScrollingRowIndex = i;
        }

        private void tileItem11_ItemClick(object sender, TileItemEventArgs e)
        {
            // Two rows up, clamped to 0.
            int i = f_koszty.FirstDisplayedScrollingRowIndex - 2;
            if (i < 0) i = 0;
            f_koszty.FirstDisplayedScrollingRowIndex = i;
        }

        private void tileItem12_ItemClick(object sender, TileItemEventArgs e)
        {
            f_koszty.FirstDisplayedScrollingRowIndex = 0;
        }
    }
}
