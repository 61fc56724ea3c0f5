/*
 * Customizes a DevExpress TreeList that shows workstations (Stanowisko) and their assignments
 * (Przydział), both carried in node Tags. PrzydzialyTreeList plugs in the custom view info and
 * painter, scales assignment row heights by norm time, and holds two text filters.
 * CustomTreeListPainter reads those filter fields from the owning tree list while filling each row
 * background. It tints workstation rows by role and highlights assignments that match a filter.
 * PrzydzialyTreeListViewInfo runs after the base row layout and merges cells and drops grid lines
 * depending on node type, role and two settings cached in static fields on first use.
 */
namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    using System;
    using System.Collections;
    using System.Drawing;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList.ViewInfo;
    using DevExpress.XtraTreeList.Columns;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using System.Reflection;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraTreeList.Painter;
    using System.Drawing.Design;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraBars;
    using adWspolne;
    using System.Linq;
    using System.ComponentModel.Design;
    using System.Timers;
    using adBazaProdukcja.Encje;
    using Produkcja.Interfejs.Kontrolki;

    public class PrzydzialyTreeList : TreeList
    {
        /// <summary>
        /// The painter reads this public field directly; assigning the field skips the Refresh that
        /// the property setter performs.
        /// </summary>
        public string filtrKompletow = null;
        public string FiltrKompletow
        {
            get { return filtrKompletow; }
            set
            {
                filtrKompletow = value;
                // Repainting makes the painter re-evaluate the highlight against the new filter
                // text.
                Refresh();
            }
        }

        /// <summary>
        /// Matched case-insensitively against the full name of the customer's registered address on
        /// the assignment's order.
        /// </summary>
        public string filtrKontrahent = null;
        public string FiltrKontrahent
        {
            get { return filtrKontrahent; }
            set
            {
                filtrKontrahent = value;
                Refresh();
            }
        }

        /// <summary>
        /// Norm minutes that correspond to one 14-pixel unit of row height; 0, the constructor's
        /// value, leaves every row height untouched.
        /// </summary>
        public int SkalaPrzydzialow
        {
            get;
            set;
        }

        public PrzydzialyTreeList()
        {
            SkalaPrzydzialow = 0;
        }

        protected override TreeListViewInfo CreateViewInfo()
        {
            return new PrzydzialyTreeListViewInfo(this);
        }

        protected override TreeListPainter CreatePainter()
        {
            return new CustomTreeListPainter();
        }

        /// <summary>
        /// Only assignment rows are resized, and any exception while reading the norm leaves
        /// nodeHeight as it was passed in. Example: a norm of 1800 s is 30 min; with a scale of 10
        /// that gives 30 / 10 * 14 = 42 px, while a 60 s norm gives 1.4 px and is raised to the 14
        /// px floor.
        /// </summary>
        protected override void RaiseCalcNodeHeight(TreeListNode node, ref int nodeHeight)
        {
            if (SkalaPrzydzialow > 0)
            {
                try
                {
                    // Przydział
                    if (node.Tag != null && node.Tag is Przydział)
                    {
                        Przydział przydzial = (Przydział)node.Tag;
                        if (przydzial != null)
                        {
                            // Seconds are divided as decimal, so fractional minutes survive until
                            // the scale division.
                            decimal normaHarm = (decimal)przydzial.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, true) / 60;
                            decimal iloscMinutNaPixel = SkalaPrzydzialow;
                            // The int cast truncates, so 42.9 becomes 42 px.
                            int przydzialScale = (int)Math.Max(14, normaHarm / iloscMinutNaPixel * 14);
                            nodeHeight = przydzialScale;
                        }
                    }
                }
                catch { }
            }
        }
    }

    public class CustomTreeListPainter : TreeListPainter
    {

        /// <summary>
        /// Sets the row appearance's BackColor before the base fill runs; later assignments in this
        /// method override earlier ones.
        /// </summary>
        protected override void FillRowBackground(RowInfo ri)
        {
            // Stanowiska, przedziały urlopowe, itp
            if (ri.Node.Tag != null && ri.Node.Tag is Stanowisko)
            {
                Stanowisko stanowisko = (Stanowisko)ri.Node.Tag;
                // Manager and foreman rows use the same half-transparent formula, lightened by
                // 128; worker rows further down use a lightening amount of only 64.
                if (stanowisko.Rola == Rola.Kierownik)
                    ((StyleObjectInfoArgs)ri).Appearance.BackColor = Color.FromArgb(128, Kolorystyka.RozjasnijKolor(Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(stanowisko.Rola)), 128));
                if (stanowisko.Rola == Rola.Brygadzista)
                    ((StyleObjectInfoArgs)ri).Appearance.BackColor = Color.FromArgb(128, Kolorystyka.RozjasnijKolor(Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(stanowisko.Rola)), 128));
                if (stanowisko.Rola == Rola.Pracownik)
                    ((StyleObjectInfoArgs)ri).Appearance.BackColor = Color.FromArgb(128, Kolorystyka.RozjasnijKolor(Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(Rola.Pracownik)), 64));
            }
            // Przydział
            try
            {
                // An assignment turns amber (255, 210, 0) when either filter matches, so a match
                // on product or on customer alone is enough. Exceptions while walking the order
                // data are swallowed, so the row still reaches the base fill.
                if (ri.Node.Tag != null && ri.Node.Tag is Przydział)
                {
                    Przydział przydzial = (Przydział)ri.Node.Tag;
                    string tekst;
                    tekst = ((PrzydzialyTreeList)ri.Node.TreeList).filtrKompletow;
                    // A null or whitespace-only filter disables this check; otherwise the text is
                    // searched case-insensitively in the product's symbol and name.
                    if (tekst != null && tekst.Trim() != "")
                    {
                        if (przydzial.PozycjaZlecenia.TowarGT != null && (przydzial.PozycjaZlecenia.TowarGT.Symbol.ToLower().Contains(tekst.ToLower()) || przydzial.PozycjaZlecenia.TowarGT.Nazwa.ToLower().Contains(tekst.ToLower())))
                            ((StyleObjectInfoArgs)ri).Appearance.BackColor = Color.FromArgb(255, 210, 00);
                    }
                    tekst = ((PrzydzialyTreeList)ri.Node.TreeList).filtrKontrahent;
                    if (tekst != null && tekst.Trim() != "")
                    {
                        if (przydzial.PozycjaZlecenia.Zlecenie.Kontrahent != null && przydzial.PozycjaZlecenia.Zlecenie.Kontrahent.AdresSiedziby != null && przydzial.PozycjaZlecenia.Zlecenie.Kontrahent.AdresSiedziby.PelnaNazwa.ToLower().Contains(tekst.ToLower()))
                            ((StyleObjectInfoArgs)ri).Appearance.BackColor = Color.FromArgb(255, 210, 00);
                    }
                }
            }
            catch { }
            // Called last so that any color set above is already on the appearance when the base
            // fill runs.
            base.FillRowBackground(ri);
        }
    }

    public class PrzydzialyTreeListViewInfo : TreeListViewInfo
    {
        /// <summary>
        /// Static caches shared by all instances; they are read from settings on the first row
        /// layout, so later changes to those settings are not picked up. NONE doubles as the "not
        /// read yet" marker, so a stored NONE is re-read on every call.
        /// </summary>
        static bool? pokazujMasy = null;
        static global::Produkcja.UstawieniaProdukcja.RodzajePrzydzialow pokazujRodzaje = global::Produkcja.UstawieniaProdukcja.RodzajePrzydzialow.NONE;

        public PrzydzialyTreeListViewInfo(TreeList fTreeList) : base(fTreeList)
        {
        }

        /// <summary>
        /// The base layout builds the row's cells and grid lines first, and then independent checks
        /// rearrange them by the node's Tag. A cell is widened by recalculating its view info over
        /// a larger rectangle and then dropping the cells it covers.
        /// </summary>
        protected override void CalcRowCellsInfo(RowInfo ri, ArrayList viewInfoList)
        {
            if (!pokazujMasy.HasValue) pokazujMasy = Ustawienia.Handler.ParametryOgolne.PokazMaseNaHarmonogramie;
            if (pokazujRodzaje == UstawieniaProdukcja.RodzajePrzydzialow.NONE) pokazujRodzaje = Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe;

            base.CalcRowCellsInfo(ri, viewInfoList);

            if (ri.Node.Tag != null && ri.Node.Tag is Stanowisko)
            {
                Stanowisko stanowisko = (Stanowisko)ri.Node.Tag;
                if (stanowisko.Rola == Rola.Kierownik || stanowisko.Rola == Rola.Brygadzista)
                {
                    // Vertical lines from index 3 onward are removed, keeping the first three.
                    // Cell 5's editor is then stretched from cell 2's left edge to the last cell's
                    // right edge, and the row keeps only cells 0, 1 and 5.
                    for (int i = ri.Lines.Count - 1; i >= 3; i--)
                        if (IsVerticalLine(ri.Lines[i])) ri.Lines.RemoveAt(i);
                    if (ri.Cells.Count > 0)
                    {
                        CellInfo c00 = ((CellInfo)ri.Cells[0]);
                        CellInfo c01 = ((CellInfo)ri.Cells[1]);
                        CellInfo c02 = ((CellInfo)ri.Cells[2]);
                        CellInfo c05 = ((CellInfo)ri.Cells[5]);
                        CellInfo cl = ((CellInfo)ri.Cells[ri.Cells.Count - 1]);
                        Rectangle r2 = new Rectangle(c02.Bounds.Location, new Size(cl.Bounds.Right - c02.Bounds.Left, c02.Bounds.Height));
                        c05.CalcViewInfo(GInfo.Graphics, Point.Empty, r2);
                        // Shrinking by one pixel per side leaves a one-pixel margin inside the
                        // merged area.
                        r2.Inflate(-1, -1);
                        c05.EditorViewInfo.Bounds = r2;
                        ri.Cells.Clear();
                        ri.Cells.Add(c00);
                        ri.Cells.Add(c01);
                        ri.Cells.Add(c05);
                    }
                }

                if (stanowisko.Rola == Rola.Pracownik)
                {
                    if (ri.Cells.Count > 7)
                    {
                        CellInfo c00 = ((CellInfo)ri.Cells[0]);
                        LineInfo l00 = ((LineInfo)ri.Lines[0]);
                        CellInfo c01 = ((CellInfo)ri.Cells[1]);
                        LineInfo l01 = ((LineInfo)ri.Lines[2]);
                        CellInfo c02 = ((CellInfo)ri.Cells[2]);
                        LineInfo l02 = ((LineInfo)ri.Lines[4]);
                        CellInfo c05 = ((CellInfo)ri.Cells[3]);
                        LineInfo l05 = ((LineInfo)ri.Lines[6]);
                        CellInfo c06 = ((CellInfo)ri.Cells[4]);
                        LineInfo l06 = ((LineInfo)ri.Lines[8]);
                        CellInfo c08 = ((CellInfo)ri.Cells[6]);
                        LineInfo l08 = ((LineInfo)ri.Lines[12]);
                        CellInfo c09 = ((CellInfo)ri.Cells[7]);
                        LineInfo l09 = ((LineInfo)ri.Lines[14]);
                        CellInfo cl = ((CellInfo)ri.Cells[ri.Cells.Count - 1]);
                        LineInfo ll = ((LineInfo)ri.Lines[(ri.Cells.Count - 1) * 2]);
                        for (int z = 5; z < ri.Cells.Count; z++)
                        {
                            if (((CellInfo)ri.Cells[z]).Column.Caption == "Status")
                            {
                                c08 = ((CellInfo)ri.Cells[z]);
                                l08 = ((LineInfo)ri.Lines[z * 2]);
                                c09 = ((CellInfo)ri.Cells[z + 1]);
                                l09 = ((LineInfo)ri.Lines[(z + 1) * 2]);
                            }
                        }

                        // The status cell is widened from cell 4's left edge over to its own right
                        // edge, and the last cell is widened back from the cell after the status
                        // cell.
                        Rectangle r1 = new Rectangle(c06.Bounds.Location, new Size(c08.Bounds.Right - c06.Bounds.Left, c06.Bounds.Height));
                        c08.CalcViewInfo(GInfo.Graphics, Point.Empty, r1);
                        r1.Inflate(-1, -1);
                        c08.EditorViewInfo.Bounds = r1;
                        Rectangle r3 = new Rectangle(c09.Bounds.Location, new Size(cl.Bounds.Right - c09.Bounds.Left, c09.Bounds.Height));
                        cl.CalcViewInfo(GInfo.Graphics, Point.Empty, r3);
                        r3.Inflate(-1, -1);
                        cl.EditorViewInfo.Bounds = r3;
                        // By De Morgan, this holds when either the settings or the workstation's
                        // task mode is TylkoAkordowe, or cell 3's text contains "Czas około". In
                        // that case cell 3 is widened left over cell 2, and cell 2 is left out
                        // when the row is rebuilt below.
                        if (!(pokazujRodzaje != UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe && stanowisko.TrybZadan != TrybZadan.TylkoAkordowe) || adWspolne.Extensions.NaString(c05.Value).Contains("Czas około"))
                        {
                            Rectangle r2 = new Rectangle(c02.Bounds.Location, new Size(c05.Bounds.Right - c02.Bounds.Left, c02.Bounds.Height));
                            c05.CalcViewInfo(GInfo.Graphics, Point.Empty, r2);
                            r2.Inflate(-1, -1);
                            c05.EditorViewInfo.Bounds = r2;
                        }
                        // All cells and every vertical line are cleared, then cells are re-added
                        // with their saved lines. The result is cells 0, 1, optionally 2, then 3,
                        // the status cell and the last cell.
                        ri.Cells.Clear();
                        for (int i = ri.Lines.Count - 1; i >= 0; i--)
                            if (IsVerticalLine(ri.Lines[i])) ri.Lines.RemoveAt(i);
                        ri.Cells.Add(c00);
                        ri.Lines.Add(l00);
                        ri.Cells.Add(c01);
                        ri.Lines.Add(l01);
                        if (!(pokazujRodzaje != UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe && stanowisko.TrybZadan != TrybZadan.TylkoAkordowe) || adWspolne.Extensions.NaString(c05.Value).Contains("Czas około"))
                        {
                            ri.Cells.Add(c05);
                            ri.Lines.Add(l05);
                        }
                        else
                        {
                            ri.Cells.Add(c02);
                            ri.Lines.Add(l02);
                            ri.Cells.Add(c05);
                            ri.Lines.Add(l05);
                        }
                        ri.Cells.Add(c08);
                        ri.Lines.Add(l08);
                        ri.Cells.Add(cl);
                        ri.Lines.Add(ll);
                    }
                }
            }

            // A node whose Tag converts to the string "tabulator" becomes a separator row: every
            // vertical line is removed and the first cell spans the whole row.
            if (ri.Node.Tag != null && ri.Node.Tag.ToString() == "tabulator")
            {
                for (int i = ri.Lines.Count - 1; !(i < 0); i--)
                    if (IsVerticalLine(ri.Lines[i]))
                    {
                        ri.Lines.RemoveAt(i);
                    }
                if (ri.Cells.Count > 0)
                {
                    CellInfo c00 = ((CellInfo)ri.Cells[0]);
                    CellInfo clst = ((CellInfo)ri.Cells[ri.Cells.Count - 1]);
                    Rectangle r2 = new Rectangle(c00.Bounds.Location, new Size(clst.Bounds.Right - c00.Bounds.Left, c00.Bounds.Height));
                    c00.CalcViewInfo(GInfo.Graphics, Point.Empty, r2);
                    r2.Inflate(-1, -1);
                    c00.EditorViewInfo.Bounds = r2;
                    ri.Cells.Clear();
                    ri.Cells.Add(c00);
                }
            }

            // Przydziały
            if (ri.Node.Tag != null && ri.Node.Tag is Przydział)
            {
                // Skracanie kolumny masy jeśli nie przyjęte wyłączone lub potrzeba licznika
                if (!(((Przydział)ri.Node.Tag).StatusPrzydzialu != StatusPrzydzialu.W_kolejce && ((Przydział)ri.Node.Tag).StatusPrzydzialu != StatusPrzydzialu.Zakończone && ((Przydział)ri.Node.Tag).StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany) || ((Przydział)ri.Node.Tag).StanowiskoPracownika.Rola == Rola.Brygadzista)
                {
                    {
                        // Line index 4 is the border between cells 2 and 3 under the
                        // two-lines-per-cell layout. Cell 2 is then stretched over cell 3, and
                        // cell 3 is left out of the rebuilt row.
                        if (IsVerticalLine(ri.Lines[4])) ri.Lines.RemoveAt(4);
                        if (ri.Cells.Count > 0)
                        {
                            CellInfo[] c = new CellInfo[ri.Cells.Count];
                            for (int i = 0; i < ri.Cells.Count; i++)
                            {
                                c[i] = ((CellInfo)ri.Cells[i]);
                            }

                            Rectangle r2 = new Rectangle(c[2].Bounds.Location, new Size(c[3].Bounds.Right - c[2].Bounds.Left, c[2].Bounds.Height));
                            c[2].CalcViewInfo(GInfo.Graphics, Point.Empty, r2);
                            r2.Inflate(-1, -1);
                            c[2].EditorViewInfo.Bounds = r2;
                            ri.Cells.Clear();
                            for (int i = 0; i < c.Length; i++)
                                if (i != 3) ri.Cells.Add(c[i]);
                        }
                    }
                }
            }

            // Konstrukcja linii między przydziałami potęp maszynami
            if (ri.Node.Tag != null && ri.Node.Tag is Przydział && ri.Node.NextNode != null && ri.Node.NextNode.Tag is Przydział)
            {
                // Machine states are compared only on the text before the first '-', trimmed; for
                // example "M1 - setup" and "M1 - run" compare equal. The comparison is made only
                // when both adjacent assignments have a norm and a non-blank machine state.
                Przydział przydzialStary = (Przydział)ri.Node.Tag;
                Przydział przydzialNowy = (Przydział)ri.Node.NextNode.Tag;
                bool? czyTakieSameMaszyny = null;
                if (przydzialStary.NormaProdukcji != null && przydzialNowy.NormaProdukcji != null)
                {
                    if (przydzialStary.NormaProdukcji.StanMaszyny.Trim() != "" && przydzialNowy.NormaProdukcji.StanMaszyny.Trim() != "")
                    {
                        if (przydzialStary.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() == przydzialNowy.NormaProdukcji.StanMaszyny.Split('-')[0].Trim()) czyTakieSameMaszyny = true;
                        else czyTakieSameMaszyny = false;
                    }
                }
                // The horizontal lines are removed whenever a comparison was made, whether its
                // result was true or false.
                if (czyTakieSameMaszyny.HasValue)
                {
                    for (int i = 0; i < ri.Lines.Count; i++)
                        if (IsHorzLine(ri.Lines[i]))
                        {
                            ri.Lines.RemoveAt(i);
                            // Stepping back keeps the loop on the line that shifted into the
                            // removed slot.
                            i--;
                        }
                }
            }
        }

        /// <summary>
        /// Adds FocusedCell to every cell of the focused node when that node has children, so a
        /// focused parent row is drawn as focused.
        /// </summary>
        protected override TreeNodeCellState CalcRowCellState(CellInfo cell)
        {
            TreeNodeCellState res = base.CalcRowCellState(cell);
            if (cell.RowInfo.Node.HasChildren && cell.RowInfo.Node == TreeList.FocusedNode)
                res |= TreeNodeCellState.FocusedCell;
            return res;
        }

        /// <summary>
        /// Reads the line object's public instance field "Appearance" through reflection and
        /// compares it with == against the view's vertical-line appearance.
        /// </summary>
        bool IsVerticalLine(object line)
        {
            FieldInfo fi = line.GetType().GetField("Appearance", BindingFlags.Instance | BindingFlags.Public);
            DevExpress.Utils.AppearanceObject lineAppearance = (AppearanceObject)fi.GetValue(line);
            return lineAppearance == PaintAppearance.VertLine;
        }

        /// <summary>
        /// Same reflection lookup as IsVerticalLine, compared against the horizontal-line
        /// appearance.
        /// </summary>
        bool IsHorzLine(object line)
        {
            FieldInfo fi = line.GetType().GetField("Appearance", BindingFlags.Instance | BindingFlags.Public);
            DevExpress.Utils.AppearanceObject lineAppearance = (AppearanceObject)fi.GetValue(line);
            return lineAppearance == PaintAppearance.HorzLine;
        }
    }
}
