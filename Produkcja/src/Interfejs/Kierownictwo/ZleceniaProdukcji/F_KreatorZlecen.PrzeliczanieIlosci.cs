/*
 * Recalculates the quantity grid of the order wizard and builds the clickable norm cell for a
 * position row. PrzeliczIloscPozycjiZK goes through every row of f_ilosciPozycji. For each row it
 * reads the stock of the row's item, split by the Column10 value when f_rozbijPozycje is checked,
 * and writes that stock to Column7 and the remaining quantity to Column9. It then passes the row's
 * demand to the five-argument StanMagazynowy call. WstawNormy decides which active production norm
 * a position points to through its Tag, shows that choice as a link cell, and attaches a context
 * menu whose items all route clicks to Norma_Click.
 */
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kontrolki;
using System;
using System.Drawing;
using System.Windows.Forms;
using adWspolne;
using tordeTo.Encje;
using System.Linq;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_KreatorZlecen : Form
    {
        /// <summary>
        /// Recomputes stock and shortfall for every grid row in one pass, top to bottom. The
        /// trwaPrzeliczanie flag is set for the whole pass, so other code of the form can tell a
        /// recalculation is running. For each row the stock is read before that row's five-argument
        /// StanMagazynowy call is made.
        /// </summary>
        private void PrzeliczIloscPozycjiZK()
        {
            // Without the stock collection nothing can be computed; returning here leaves the
            // grid, the collections and the flag untouched.
            if (stanyMagazynowe == null) return;

            trwaPrzeliczanie = true;
            // Both collections and the buffers of buffor2 are reset before the loop, so this pass
            // starts from an empty state instead of carrying over values from a previous
            // recalculation.
            stanyMagazynowe.Clear();
            stanMagazynowyPP.Clear();
            buffor2.WyczyscBufory(false, false);

            foreach (DataGridViewRow r in f_ilosciPozycji.Rows)
            {
                // Every row must hold its IPozycjaDokumentuERP in the first cell; the cast throws
                // for any other value.
                IPozycjaDokumentuERP poz = (IPozycjaDokumentuERP)r.Cells[0].Value;
                // BoolTag marks a position that takes no stock; such rows only lose their stock
                // value in the else branch below.
                if (!poz.BoolTag)
                {
                    // When positions are split, the trimmed Column10 text narrows the stock
                    // lookup; otherwise null is passed in its place. The hall comes from the
                    // position's Stanowisko in Tag2, or is null when Tag2 is null.
                    if (f_rozbijPozycje.Checked)
                    {
                        // Column7 and Column9 are rewritten only when the stock cell is empty or
                        // differs from the current stock. When the stock matches, Column9 keeps
                        // its previous value even if Column5 or the links have changed.
                        if (
                            r.Cells[Column7.Index].Value == null
                            ||
                            r.Cells[Column7.Index].Value.NaDecimal() != StanMagazynowy(poz.Towar_Id, r.Cells[Column10.Index].Value.NaString().Trim(), ((Stanowisko)poz.Tag2) == null ? null : ((Stanowisko)poz.Tag2).Hala, 1)
                            )
                        {
                            r.Cells[Column7.Index].Value = StanMagazynowy(poz.Towar_Id, r.Cells[Column10.Index].Value.NaString().Trim(), ((Stanowisko)poz.Tag2) == null ? null : ((Stanowisko)poz.Tag2).Hala, 1);
                            // Column9 is the quantity in Column5 minus stock, minus the Item4
                            // amounts of all powiazania entries whose Item1 is this position,
                            // floored at zero. Example: Column5 10, stock 4, linked 3 gives 3;
                            // with stock 8 the result -1 is clamped to 0.
                            r.Cells[Column9.Index].Value =
                                Math.Max(
                                r.Cells[Column5.Index].Value.NaDecimal() -
                                    StanMagazynowy(poz.Towar_Id, r.Cells[Column10.Index].Value.NaString().Trim(), ((Stanowisko)poz.Tag2) == null ? null : ((Stanowisko)poz.Tag2).Hala, 1) -
                                (
                                    powiazania == null ? decimal.Zero :
                                    powiazania.Where(p => p.Item1.Id == poz.Id).Sum(p => p.Item4)
                                    )
                                , decimal.Zero);
                        }


                        // The row's demand, Column5 less its linked amounts, is passed with the
                        // same item, Column10 text and hall. This happens only after the row's
                        // stock was read, so Column7 shows the value obtained before this call.
                        StanMagazynowy(
                            poz.Towar_Id,
                            r.Cells[Column10.Index].Value.NaString().Trim(),
                            ((Stanowisko)poz.Tag2) == null ? null : ((Stanowisko)poz.Tag2).Hala,
                            1,
                            r.Cells[Column5.Index].Value.NaDecimal() -
                                (powiazania == null ? decimal.Zero :
                                powiazania.Where(p => p.Item1.Id == poz.Id).Sum(p => p.Item4))
                            );
                    }
                    else
                    {
                        // Same comparison and rewrite as the split branch, with null in place of
                        // the Column10 text because positions are not split.
                        if (
                            r.Cells[Column7.Index].Value == null
                            ||
                            r.Cells[Column7.Index].Value.NaDecimal() != StanMagazynowy(poz.Towar_Id, null, ((Stanowisko)poz.Tag2) == null ? null : ((Stanowisko)poz.Tag2).Hala, 1)
                            )
                        {
                            r.Cells[Column7.Index].Value = StanMagazynowy(poz.Towar_Id, null, ((Stanowisko)poz.Tag2) == null ? null : ((Stanowisko)poz.Tag2).Hala, 1);
                            r.Cells[Column9.Index].Value =
                                Math.Max(
                                r.Cells[Column5.Index].Value.NaDecimal() -
                                    StanMagazynowy(poz.Towar_Id, null, ((Stanowisko)poz.Tag2) == null ? null : ((Stanowisko)poz.Tag2).Hala, 1) -
                                (
                                    powiazania == null ? decimal.Zero :
                                    powiazania.Where(p => p.Item1.Id == poz.Id).Sum(p => p.Item4)
                                    )
                                , decimal.Zero);
                        }
                        // Passes the demand with a null second argument, matching the lookup just
                        // made for this row.
                        StanMagazynowy(
                            poz.Towar_Id,
                            null,
                            ((Stanowisko)poz.Tag2) == null ? null : ((Stanowisko)poz.Tag2).Hala,
                            1,
                            r.Cells[Column5.Index].Value.NaDecimal() -
                                (powiazania == null ? decimal.Zero :
                                powiazania.Where(p => p.Item1.Id == poz.Id).Sum(p => p.Item4))
                            );
                    }
                }
                else
                {
                    // For BoolTag positions, a stock value left from earlier is removed, and
                    // Column9 becomes Column5 less linked amounts, floored at zero. For example,
                    // 10 ordered and 4 linked gives 6. Rows whose Column7 is already empty are not
                    // touched.
                    if (r.Cells[Column7.Index].Value.NaDecimalN().HasValue)
                    {
                        r.Cells[Column7.Index].Value = null;
                        r.Cells[Column9.Index].Value =
                            Math.Max(
                            r.Cells[Column5.Index].Value.NaDecimal() -
                                decimal.Zero -
                            (
                                powiazania == null ? decimal.Zero :
                                powiazania.Where(p => p.Item1.Id == poz.Id).Sum(p => p.Item4)
                            )
                            , decimal.Zero);
                    }
                }
            }
            // Pending window messages are handled while trwaPrzeliczanie is still true, so
            // handlers run by them still see the recalculation as ongoing; the flag is cleared
            // only afterwards.
            Application.DoEvents();
            trwaPrzeliczanie = false;
        }

        /// <summary>
        /// Builds a link cell for row r, column c, showing the norm chosen for poz, and sets
        /// poz.Tag to that NormaProdukcji, or to null when none is chosen. nowoWstawiana selects
        /// the rule for a freshly added row. Otherwise a positive wariant asks for the active norm
        /// with that variant number, and a wariant of zero or less keeps the variant already in
        /// poz.Tag.
        /// </summary>
        private void WstawNormy(int r, int c, IPozycjaDokumentuERP poz, bool nowoWstawiana, int wariant = -1)
        {
            // The link cell copies the grid's font and selection colour so it matches the other
            // cells, and it does not track visited state, so its colour stays the same after a
            // click.
            DataGridViewLinkCell cel = new DataGridViewLinkCell();
            cel.Style.Font = f_ilosciPozycji.DefaultCellStyle.Font;
            cel.ActiveLinkColor = f_ilosciPozycji.DefaultCellStyle.SelectionForeColor;
            cel.Style.SelectionForeColor = f_ilosciPozycji.DefaultCellStyle.SelectionForeColor;
            cel.TrackVisitedState = false;

            // Only active norms of the item are candidates; every later count and menu item works
            // on this filtered array.
            NormaProdukcji[] normy =
                (buffor.GetAktualneNormyProdukcjiTw(poz.Towar_Id)).Where(n => n.Aktywna).ToArray();

            // For a new row with OpcjaPowrotuDoProdukcjiZReki on, nothing is chosen automatically:
            // the cell reads "z ręki" with no norms and "(wybierz)" otherwise. With the option
            // off, a single active norm is selected at once, none gives "z ręki" and several give
            // "(wybierz)".
            if (nowoWstawiana)
            {
                if (Ustawienia.Handler.ParametryTechnolog.OpcjaPowrotuDoProdukcjiZReki)
                {
                    if (normy.Count() == 0)
                    {
                        poz.Tag = null;
                        cel.Value = "\"z ręki\"";
                    }
                    else
                    {
                        poz.Tag = null;
                        cel.Value = "(wybierz)";
                    }
                }
                else
                {
                    if (normy.Count() == 0)
                    {
                        poz.Tag = null;
                        cel.Value = "\"z ręki\"";
                    }
                    else
                    {
                        if (normy.Count() == 1)
                        {
                            poz.Tag = normy[0];
                            cel.Value = poz.Tag;
                        }
                        else
                        {
                            poz.Tag = null;
                            cel.Value = "(wybierz)";
                        }
                    }
                }
            }
            else
            {
                // A requested variant is taken only when exactly one active norm has that number.
                // Zero or several matches fall through to the same rule as a new row.
                if (wariant > 0)
                {
                    if (normy.Count(n => n.WariantNumer == wariant) == 1)
                    {
                        // WstawBrygadzistow is called for Column2 only when there was no previous
                        // Tag or it had a different variant; re-selecting the same variant
                        // refreshes the Tag object without that call.
                        if (poz.Tag == null || ((NormaProdukcji)poz.Tag).WariantNumer != wariant)
                        {
                            poz.Tag = normy.Single(n => n.WariantNumer == wariant);
                            cel.Value = poz.Tag;
                            WstawBrygadzistow(r, Column2.Index, poz, false);
                        }
                        else
                        {
                            poz.Tag = normy.Single(n => n.WariantNumer == wariant);
                            cel.Value = poz.Tag;
                        }
                    }
                    else
                    {
                        // Tag is cleared first, so each branch below starts with no selection.
                        // Unlike the new-row path, every outcome here also calls
                        // WstawBrygadzistow.
                        poz.Tag = null;
                        if (Ustawienia.Handler.ParametryTechnolog.OpcjaPowrotuDoProdukcjiZReki)
                        {
                            if (normy.Count() == 0)
                            {
                                poz.Tag = null;
                                cel.Value = "\"z ręki \"";
                                WstawBrygadzistow(r, Column2.Index, poz, false);
                            }
                            else
                            {
                                poz.Tag = null;
                                cel.Value = "(wybierz)";
                                WstawBrygadzistow(r, Column2.Index, poz, false);
                            }
                        }
                        else
                        {
                            if (normy.Count() == 0)
                            {
                                poz.Tag = null;
                                cel.Value = "\"z ręki \"";
                                WstawBrygadzistow(r, Column2.Index, poz, false);
                            }
                            else
                            {
                                if (normy.Count() == 1)
                                {
                                    poz.Tag = normy[0];
                                    cel.Value = poz.Tag;
                                    WstawBrygadzistow(r, Column2.Index, poz, false);
                                }
                                else
                                {
                                    poz.Tag = null;
                                    cel.Value = "(wybierz)";
                                    WstawBrygadzistow(r, Column2.Index, poz, false);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without a requested variant, a position with no norm chosen gets the new-row
                    // rule.
                    if (poz.Tag == null)
                    {
                        if (Ustawienia.Handler.ParametryTechnolog.OpcjaPowrotuDoProdukcjiZReki)
                        {
                            if (normy.Count() == 0)
                            {
                                poz.Tag = null;
                                cel.Value = "\"z ręki\"";
                            }
                            else
                            {
                                poz.Tag = null;
                                cel.Value = "(wybierz)";
                            }
                        }
                        else
                        {
                            if (normy.Count() == 0)
                            {
                                poz.Tag = null;
                                cel.Value = "\"z ręki\"";
                            }
                            else
                            {
                                if (normy.Count() == 1)
                                {
                                    poz.Tag = normy[0];
                                    cel.Value = poz.Tag;
                                }
                                else
                                {
                                    poz.Tag = null;
                                    cel.Value = "(wybierz)";
                                }
                            }
                        }
                    }
                    else
                    {
                        // An existing choice is kept by its variant number: if exactly one active
                        // norm carries it, Tag is replaced by that object from the current array.
                        // The Single predicate reads the old Tag because it finishes before the
                        // assignment.
                        if (normy.Count(n => n.WariantNumer == ((NormaProdukcji)poz.Tag).WariantNumer) == 1)
                        {
                            poz.Tag = normy.Single(n => n.WariantNumer == ((NormaProdukcji)poz.Tag).WariantNumer);
                            cel.Value = poz.Tag;
                        }
                        else
                        {
                            // The old variant is missing or ambiguous, so the selection is dropped
                            // and the automatic rule decides again, this time without calling
                            // WstawBrygadzistow.
                            poz.Tag = null;
                            if (Ustawienia.Handler.ParametryTechnolog.OpcjaPowrotuDoProdukcjiZReki)
                            {
                                if (normy.Count() == 0)
                                {
                                    poz.Tag = null;
                                    cel.Value = "\"z ręki \"";
                                }
                                else
                                {
                                    poz.Tag = null;
                                    cel.Value = "(wybierz)";
                                }
                            }
                            else
                            {
                                if (normy.Count() == 0)
                                {
                                    poz.Tag = null;
                                    cel.Value = "\"z ręki \"";
                                }
                                else
                                {
                                    if (normy.Count() == 1)
                                    {
                                        poz.Tag = normy[0];
                                        cel.Value = poz.Tag;
                                    }
                                    else
                                    {
                                        poz.Tag = null;
                                        cel.Value = "(wybierz)";
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The menu and the cell point at each other: cel.Tag holds the menu, and the menu's
            // Tag holds the cell and the position, so a handler that reaches the menu can get
            // both.
            ContextMenuStrip contextMenu = new ContextMenuStrip();
            contextMenu.ShowCheckMargin = true;
            contextMenu.ShowImageMargin = false;
            contextMenu.Tag = new Tuple<DataGridViewLinkCell, IPozycjaDokumentuERP>(cel, poz);
            cel.Tag = contextMenu;

            // Because && binds tighter than ||, "(wybierz)" is offered for two or more norms, or
            // for exactly one with OpcjaPowrotuDoProdukcjiZReki on. Its NormaProdukcji has Id 0,
            // which tells it apart from real norms, and it is checked when no norm is chosen.
            if (normy.Count() > 1 || normy.Count() == 1 && Ustawienia.Handler.ParametryTechnolog.OpcjaPowrotuDoProdukcjiZReki)
            {
                ToolStripMenuItem p0 = new ToolStripMenuItem();
                p0.Text = "(wybierz)";
                p0.Tag = new Tuple<ContextMenuStrip, NormaProdukcji>(contextMenu, new NormaProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0 });
                p0.Click += Norma_Click;
                p0.Checked = poz.Tag == null;
                contextMenu.Items.Add(p0);
            }

            // "z ręki" carries Id -1 and is offered when there are no norms or the option is on.
            // It is checked only when nothing is chosen and no norms exist. Example: option off
            // with one norm gives a menu of just that norm; option on with one norm gives
            // (wybierz), z ręki and the norm.
            if (normy.Count() == 0 || Ustawienia.Handler.ParametryTechnolog.OpcjaPowrotuDoProdukcjiZReki)
            { 
                ToolStripMenuItem p1 = new ToolStripMenuItem();
                p1.Text = "\"z ręki\"";
                p1.Tag = new Tuple<ContextMenuStrip, NormaProdukcji>(contextMenu, new NormaProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = -1 });
                p1.Click += Norma_Click;
                p1.Checked = poz.Tag == null && normy.Count() == 0;
                contextMenu.Items.Add(p1);
            }

            // Real norms follow, ordered by display text, and the item whose Id equals the chosen
            // norm's Id is checked. Like the other items, each carries the menu and its norm in
            // Tag and is handled by Norma_Click.
            foreach (NormaProdukcji n in (normy).OrderBy(s => s.ToString()))
            {
                ToolStripMenuItem p1 = new ToolStripMenuItem();
                p1.Text = n.ToString();
                p1.Tag = new Tuple<ContextMenuStrip, NormaProdukcji>(contextMenu, n);
                p1.Click += Norma_Click;
                p1.Checked = poz.Tag != null && ((NormaProdukcji)poz.Tag).Id == n.Id;
                contextMenu.Items.Add(p1);
            }

            f_ilosciPozycji.Rows[r].Cells[c] = cel;
            if (f_ilosciPozycji.Rows[r].Cells.Count > f_ilosciPozycji.Columns.Count) f_ilosciPozycji.Rows[r].Cells.RemoveAt(c + 1); // Mono inserts on this set: drop the displaced cell
        }
    }
}
