/*
 * Drives the component grid of a production-preparation warehouse movement form. Each row holds a
 * component (an ISkladnikERP in cell 0), an editable quantity in Column4 and a matching mass in
 * Column20. Cell edits keep quantity and mass in step and reformat both to three decimals. Clicks
 * on Column3, Column5 and Column9, and f_calkowicie_Click for all rows, write new quantities, and
 * each write lands back in f_elementy_CellValueChanged so mass and styling follow.
 * ZapiszRuchMagazynowy checks the quantities against limits set by the movement kind, copies them
 * into Ruch's positions and saves Ruch; f_tylkoZapisz_Click calls it and sets DialogResult to OK
 * on success.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adWspolne;
using DevExpress.XtraEditors;
using adKontrolki.Layout;
using Produkcja.Interfejs.Kontrolki;
using tordeTo.Encje;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    public partial class F_PrzygotowanieProdukcjiRuch : Form
    {
        /// <summary>
        /// Clamps ilosc into the range min to max: with range 0 to 5, an input of 7 gives 5 and -2
        /// gives 0. If min exceeds max, any value below min still returns min.
        /// </summary>
        private decimal Zakres(decimal ilosc, decimal min, decimal max)
        {
            if (ilosc < min)
                return min;
            else if (ilosc > max)
                return max;
            else return ilosc;
        }
        /// <summary>
        /// Runs after each committed edit, including values written in code. A quantity edit
        /// (Column4) derives the mass, and a mass edit (Column20) derives the quantity, from the
        /// component's Masa. Unparseable text resets both cells to zero, and header-row events
        /// (RowIndex -1) are ignored.
        /// </summary>
        private void f_elementy_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == Column4.Index)
                {
                    decimal ilosc;
                    if (decimal.TryParse(f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Value.NaString(), out ilosc))
                    {
                        // The cell is rewritten only when its text differs from the formatted
                        // form, because assigning Value raises this event again. On the second
                        // pass the text matches and nothing more is written.
                        if (f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Value.NaString() != string.Format("{0:# ##0.000}", ilosc))
                        {
                            f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Value = string.Format("{0:# ##0.000}", ilosc);
                        }
                        // Mass is quantity times the component's unit mass, so 2.5 with Masa 0.4
                        // gives 1.000. It is written only when it differs, so the event raised by
                        // this write finds a consistent pair and leaves the quantity alone.
                        if (f_elementy.Rows[e.RowIndex].Cells[Column20.Index].Value.NaString() != string.Format("{0:# ##0.000}", ilosc * ((ISkladnikERP)f_elementy.Rows[e.RowIndex].Cells[0].Value).SkladnikKompletu.Masa))
                        {
                            f_elementy.Rows[e.RowIndex].Cells[Column20.Index].Value = string.Format("{0:# ##0.000}", ilosc * ((ISkladnikERP)f_elementy.Rows[e.RowIndex].Cells[0].Value).SkladnikKompletu.Masa);
                        }
                        // Non-zero quantities are shown bold and zero quantities in regular
                        // weight, each time a new Font built from the grid's default font.
                        if (ilosc == 0)
                            f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Style.Font = new Font(f_elementy.DefaultCellStyle.Font, FontStyle.Regular);
                        else f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Style.Font = new Font(f_elementy.DefaultCellStyle.Font, FontStyle.Bold);
                    }
                    else
                    {
                        // Unparseable quantity text zeroes both quantity and mass; these writes
                        // re-enter the handler and then parse cleanly.
                        f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Value = string.Format("{0:# ##0.000}", 0);
                        f_elementy.Rows[e.RowIndex].Cells[Column20.Index].Value = string.Format("{0:# ##0.000}", 0);
                    }
                }
                if (e.ColumnIndex == Column20.Index)
                {
                    decimal ilosc;
                    if (decimal.TryParse(f_elementy.Rows[e.RowIndex].Cells[Column20.Index].Value.NaString(), out ilosc))
                    {
                        // Editing the mass recalculates the quantity only when the mass text
                        // differs from the mass the current quantity gives, so writes made by the
                        // quantity branch do not loop back. A Masa of 0 or less yields a quantity
                        // of 0 rather than dividing by zero.
                        if (f_elementy.Rows[e.RowIndex].Cells[Column20.Index].Value.NaString() != string.Format("{0:# ##0.000}", f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Value.NaDecimal() * ((ISkladnikERP)f_elementy.Rows[e.RowIndex].Cells[0].Value).SkladnikKompletu.Masa))
                        {
                            // Quantity is mass divided by unit mass, so mass 3 with Masa 1.5 gives
                            // 2.000. That write re-enters the quantity branch, which recomputes
                            // the mass from the rounded quantity.
                            if (((ISkladnikERP)f_elementy.Rows[e.RowIndex].Cells[0].Value).SkladnikKompletu.Masa > 0)
                                f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Value = string.Format("{0:# ##0.000}", ilosc / ((ISkladnikERP)f_elementy.Rows[e.RowIndex].Cells[0].Value).SkladnikKompletu.Masa);
                            else
                                f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Value = string.Format("{0:# ##0.000}", 0);
                        }
                        if (ilosc == 0)
                            f_elementy.Rows[e.RowIndex].Cells[Column20.Index].Style.Font = new Font(f_elementy.DefaultCellStyle.Font, FontStyle.Regular);
                        else f_elementy.Rows[e.RowIndex].Cells[Column20.Index].Style.Font = new Font(f_elementy.DefaultCellStyle.Font, FontStyle.Bold);
                    }
                    else
                    {
                        f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Value = string.Format("{0:# ##0.000}", 0);
                        f_elementy.Rows[e.RowIndex].Cells[Column20.Index].Value = string.Format("{0:# ##0.000}", 0);
                    }
                }
            }
        }
        /// <summary>
        /// Turns three columns into buttons acting on the quantity of an editable row: Column3
        /// subtracts one, Column5 adds one and Column9 sets the allowed maximum. Read-only rows and
        /// header clicks do nothing. Every write goes through f_elementy_CellValueChanged, which
        /// updates the mass.
        /// </summary>
        private void f_elementy_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (!f_elementy.Rows[e.RowIndex].ReadOnly)
                {
                    if (e.ColumnIndex == Column3.Index)
                    {
                        // Subtraction never goes below zero: 2.5 becomes 1.500, while any value of
                        // 1 or less, such as 0.4, becomes 0.000.
                        if (Convert.ToDecimal(f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Value) > 1)
                        {
                            f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Value = string.Format("{0:# ##0.000}", Convert.ToDecimal(f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Value) - 1);
                        }
                        else
                        {
                            f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Value = string.Format("{0:# ##0.000}", 0);
                        }
                    }
                    if (e.ColumnIndex == Column5.Index)
                    {
                        // Adding has no upper bound here; the limits are only checked when saving
                        // in ZapiszRuchMagazynowy.
                        f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Value = string.Format(
                            "{0:# ##0.000}", Convert.ToDecimal(f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Value) + 1);
                    }
                    if (e.ColumnIndex == Column9.Index)
                    {
                        // For issues to production the maximum is Column8 floored at zero and
                        // capped by Column12. Column8 = 5 with Column12 = 3 gives 3.000, and
                        // Column8 = -1 gives 0.000.
                        if (Ruch.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || Ruch.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję)
                            f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Value = string.Format("{0:# ##0.000}", Math.Min(Math.Max(Convert.ToDecimal(f_elementy.Rows[e.RowIndex].Cells[Column8.Index].Value), 0), Convert.ToDecimal(f_elementy.Rows[e.RowIndex].Cells[Column12.Index].Value)));
                        else
                        {
                            // For other movement kinds the cap is Column13. The base is Column8
                            // once the assignment has a Produkcja or an accepted excess issue, and
                            // Column6 otherwise.
                            if (przydzial.Produkcja != null || przydzial.RuchyMagazynowe.Any(x => x.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję && x.Status == StatusRuchuMagazynowego.Zaakceptowane))
                            {
                                f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Value = string.Format("{0:# ##0.000}", Math.Min(Math.Max(Convert.ToDecimal(f_elementy.Rows[e.RowIndex].Cells[Column8.Index].Value), 0), Convert.ToDecimal(f_elementy.Rows[e.RowIndex].Cells[Column13.Index].Value)));
                            }
                            else
                            {
                                f_elementy.Rows[e.RowIndex].Cells[Column4.Index].Value = string.Format("{0:# ##0.000}", Math.Min(Math.Max(Convert.ToDecimal(f_elementy.Rows[e.RowIndex].Cells[Column6.Index].Value), 0), Convert.ToDecimal(f_elementy.Rows[e.RowIndex].Cells[Column13.Index].Value)));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fills every editable row with its maximum, using the same three ceilings as a Column9
        /// click. It can be called with an ICechaTowaruERP as sender to limit the fill to rows
        /// whose component carries that trait. A trait with Id 0 also matches components with no
        /// traits at all.
        /// </summary>
        public void f_calkowicie_Click(object sender, EventArgs e)
        {
            ICechaTowaruERP cecha = null;
            if ((sender != null) && (sender is ICechaTowaruERP)) cecha = (ICechaTowaruERP)sender;
            // Simple preparation kinds (WymagaProste or WymagaProsteBezMM) are read from the
            // production norm when one is set and otherwise from RodzajPrzygotowania_z_reki. For
            // these kinds the grid is left untouched and only f_terazPrzygotowano is set to its
            // NumericUpDown Maximum.
            if ((Ruch.Przydzial.NormaProdukcji == null) && (Ruch.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) || (Ruch.Przydzial.NormaProdukcji == null) && (Ruch.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) || (Ruch.Przydzial.NormaProdukcji != null) && (Ruch.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) || (Ruch.Przydzial.NormaProdukcji != null) && (Ruch.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM))
            {
                f_terazPrzygotowano.Value = ((NumericUpDown)f_terazPrzygotowano.ValueControl).Maximum;
            }
            else
            {
                foreach (DataGridViewRow r in f_elementy.Rows)
                {
                    if (!r.ReadOnly)
                    {
                        if (Ruch.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || Ruch.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję)
                        {

                            if (((cecha == null) || ((ISkladnikERP)r.Cells[0].Value).SkladnikKompletu.Cechy.Any(x => x.CechaTowaru_Id == cecha.Id)) || ((cecha.Id == 0) && !((ISkladnikERP)r.Cells[0].Value).SkladnikKompletu.Cechy.Any()))
                            {
                                r.Cells[Column4.Index].Value = string.Format("{0:# ##0.000}", Math.Min(Math.Max(r.Cells[Column8.Index].Value.NaDecimal(), 0), r.Cells[Column12.Index].Value.NaDecimal()));
                            }
                        }
                        else
                        {
                            if (przydzial.Produkcja != null || przydzial.RuchyMagazynowe.Any(x => x.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję && x.Status == StatusRuchuMagazynowego.Zaakceptowane))
                            {
                                decimal maksymalna = Math.Min(Math.Max(r.Cells[Column8.Index].Value.NaDecimal(), 0), r.Cells[Column13.Index].Value.NaDecimal());
                                r.Cells[Column4.Index].Value = string.Format("{0:# ##0.000}", maksymalna);
                            }
                            else
                            {
                                decimal maksymalna = Math.Min(Math.Max(r.Cells[Column6.Index].Value.NaDecimal(), 0), r.Cells[Column13.Index].Value.NaDecimal());
                                r.Cells[Column4.Index].Value = string.Format("{0:# ##0.000}", maksymalna);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Checks in stages before writing anything: every quantity must parse, the total must be
        /// non-zero, and each row must meet the limits of the movement kind. Each failure marks the
        /// offending cells with ErrorText, shows a message box and returns false. A failed Zapisz
        /// also returns false.
        /// </summary>
        private bool ZapiszRuchMagazynowy()
        {
            bool ok;
            decimal iloscSkladnikow = 0;
            bool ilosciOd0 = true;

            // sprawdzanie ilosci wszystkie od 0
            foreach (DataGridViewRow r in f_elementy.Rows)
            {
                // Error texts from an earlier attempt are cleared first, so only current problems
                // stay marked.
                r.Cells[Column4.Index].ErrorText = "";
                decimal ilosc;
                if (!decimal.TryParse(r.Cells[Column4.Index].Value.NaString(), out ilosc))
                {
                    r.Cells[Column4.Index].ErrorText = "Błędna wartość";
                    ilosciOd0 = false;
                }
                // A failed parse leaves ilosc at 0, so that row adds nothing to the sum. The total
                // is only checked once all rows parse, and a sum of zero is rejected, whether all
                // rows are 0 or they are 2 and -2.
                iloscSkladnikow += ilosc;
            }
            if (!ilosciOd0)
            {
                MessageBox.Show("Podane ilości są błędne", "Błędne dane", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ok = false;
            }
            else
            if (iloscSkladnikow == 0)
            {
                MessageBox.Show("Nie można wydania/przyjęcia bez ani jednej pozycji", "Błędne dane", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ok = false;
            }
            else
            {
                // ilosciOd0 is always true on reaching this point, so each kind's branch reuses it
                // as its failure flag and returns false on its own.
                if (Ruch.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję)
                {
                    // An issue to production needs 0 or more and, when positive, no more than both
                    // Column8 and Column12. A quantity of 4 passes with Column8 = 5 and Column12 =
                    // 6 but fails with Column12 = 3.
                    int waga = Column12.Index;
                    foreach (DataGridViewRow r in f_elementy.Rows)
                    {
                        r.Cells[Column4.Index].ErrorText = "";
                        if ((Convert.ToDecimal(r.Cells[Column4.Index].Value) < 0) || ((Convert.ToDecimal(r.Cells[Column4.Index].Value) > 0) &&
                    ((Convert.ToDecimal(r.Cells[Column4.Index].Value) > Convert.ToDecimal(r.Cells[Column8.Index].Value)) || (Convert.ToDecimal(r.Cells[Column4.Index].Value) > Convert.ToDecimal(r.Cells[waga].Value)))))
                        {
                            r.Cells[Column4.Index].ErrorText = "Ilośc musi być z zakresu od 0 do maksymalnie ilości brakujących oraz być w takiej ilości na magazynie " + Ruch.Przydzial.Hala.MagazynWejscia.Nazwa;
                            ilosciOd0 = false;
                        }
                    }
                    if (!ilosciOd0)
                    {
                        MessageBox.Show("Podane ilości są błedne", "Błędne dane", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                }
                // An excess issue only needs the quantity to be non-negative and within Column12.
                if (Ruch.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję)
                {
                    foreach (DataGridViewRow r in f_elementy.Rows)
                    {
                        r.Cells[Column4.Index].ErrorText = "";
                        if ((Convert.ToDecimal(r.Cells[Column4.Index].Value) < 0) || ((Convert.ToDecimal(r.Cells[Column4.Index].Value) > 0) &&
                    (Convert.ToDecimal(r.Cells[Column4.Index].Value) > Convert.ToDecimal(r.Cells[Column12.Index].Value))))
                        {
                            r.Cells[Column4.Index].ErrorText = "Ilośc musi być większa lub równa 0 oraz być w takiej ilości na magazynie " + Ruch.Przydzial.Hala.MagazynWejscia.Nazwa;
                            ilosciOd0 = false;
                        }
                    }
                    if (!ilosciOd0)
                    {
                        MessageBox.Show("Podane ilości są błedne", "Błędne dane", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                }
                // A receipt from production is capped by Column13. Each positive quantity is also
                // capped by what is still outstanding for that component on this assignment.
                if (Ruch.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji)
                {
                    int w = Column13.Index;
                    foreach (DataGridViewRow r in f_elementy.Rows)
                    {
                        r.Cells[Column4.Index].ErrorText = "";
                        if ((Convert.ToDecimal(r.Cells[Column4.Index].Value) < 0) || ((Convert.ToDecimal(r.Cells[Column4.Index].Value) > 0) &&
                    (Convert.ToDecimal(r.Cells[Column4.Index].Value) > Convert.ToDecimal(r.Cells[w].Value))))
                        {
                            r.Cells[Column4.Index].ErrorText = "Ilośc musi być większa lub równa 0 oraz być w takiej ilości na magazynie " + Ruch.Przydzial.Hala.MagazynWProdukcji.Nazwa;
                            ilosciOd0 = false;
                        }
                        if (Convert.ToDecimal(r.Cells[Column4.Index].Value) > 0)
                        {
                            ISkladnikERP skl = (ISkladnikERP)r.Cells[0].Value;
                            // Outstanding is accepted issues (normal and excess) minus accepted
                            // receipts, matched by component Id and floored at zero. Issues of 10
                            // and 2 with 7 received leave 5, so receiving 6 fails. Movements with
                            // any other status are ignored.
                            decimal wydawanie = przydzial.RuchyMagazynowe.Where(rm => rm.Status == StatusRuchuMagazynowego.Zaakceptowane && (rm.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || rm.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję))
                                                                         .SelectMany(rm => rm.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
                                                                         .Sum(p => p.Ilosc);
                            decimal przyjmowanie = przydzial.RuchyMagazynowe.Where(rm => rm.Status == StatusRuchuMagazynowego.Zaakceptowane && rm.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji)
                                                                         .SelectMany(rm => rm.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
                                                                         .Sum(p => p.Ilosc);
                            if (Convert.ToDecimal(r.Cells[Column4.Index].Value) > Math.Max(0, wydawanie - przyjmowanie))
                            {
                                // When both receipt checks fail, this message replaces the
                                // Column13 one in ErrorText.
                                r.Cells[Column4.Index].ErrorText = "Ilośc przyjmowana nie może być większa niż suma wydań.";
                                ilosciOd0 = false;
                            }
                        }
                    }
                    if (!ilosciOd0)
                    {
                        MessageBox.Show("Podane ilości są błedne", "Błędne dane", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                }
                // Every row is written, including zero quantities. A component without a position
                // gets a new one with Id 0; otherwise its single existing position is updated, so
                // saving twice does not duplicate positions.
                foreach (DataGridViewRow r in f_elementy.Rows)
                {
                    ITowarERP tw = ((ISkladnikERP)r.Cells[0].Value).SkladnikKompletu;
                    decimal ilosc = Convert.ToDecimal(r.Cells[Column4.Index].Value);
                    if (Ruch.PozycjeRuchuMagazynowego.Count(p => p.Id_tw == tw.Id) == 0)
                        Ruch.PozycjeRuchuMagazynowego.Add(new PozycjaRuchuMagazynowego(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                        {
                            Id = 0,
                            Id_tw = tw.Id,
                            Ilosc = ilosc,
                            RuchMagazynowy = Ruch,
                            Id_twZamiennik = null
                        });
                    else
                        Ruch.PozycjeRuchuMagazynowego.Single(p => p.Id_tw == tw.Id).Ilosc = ilosc;
                }
                Ruch.Uwagi = f_uwagi.Text;
                // Zapisz runs only after every position and the remarks are set; on success
                // f_anuluj becomes enabled.
                if (Ruch.Zapisz(Program.BazaProdukcji, true))
                {
                    f_anuluj.Enabled = true;
                    ok = true;
                }
                else
                {
                    MessageBox.Show("Błąd zapisu zmian", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    ok = false;
                }
            }
            return ok;
        }
        /// <summary>
        /// Saves through ZapiszRuchMagazynowy. Success shows a confirmation and sets DialogResult
        /// to OK, which closes the form when it is shown modally. On failure this shows its own
        /// error box after any message ZapiszRuchMagazynowy has already shown.
        /// </summary>
        private void f_tylkoZapisz_Click(object sender, EventArgs e)
        {
            if (ZapiszRuchMagazynowy())
            {
                MessageBox.Show("Zapisano zmiany", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Błąd zapisu zmian", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
    
}
