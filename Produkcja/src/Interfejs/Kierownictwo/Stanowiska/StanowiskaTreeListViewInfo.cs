/*
 * Reshapes the row layout for positions whose role is Kierownik or Brygadzista. After the base
 * class computes cells and grid lines, cell 1's editor is stretched over the next one to three
 * cells, and those cells are dropped. The vertical lines between the merged cells are also
 * removed. Which layout applies depends on the counts the base produced: 9 cells and 18 lines, 8
 * and 16, or 7 and 14. Each of these paths leaves six cells, so only one cell block runs per row.
 */
using adBazaProdukcja.Encje;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using System.Collections;
using System.Drawing;
using System.Reflection;


namespace Produkcja.Interfejs.Kierownictwo.Stanowiska
{
    public class StanowiskaTreeListViewInfo : TreeListViewInfo
    {
        public StanowiskaTreeListViewInfo(TreeList fTreeList) : base(fTreeList)
        {

        }

        protected override void CalcRowCellsInfo(RowInfo ri, ArrayList viewInfoList)
        {
            // The base must run first, since every step below edits the Lines and Cells lists it
            // fills.
            base.CalcRowCellsInfo(ri, viewInfoList);

            if (ri.Node.Tag != null && ri.Node.Tag is adBazaProdukcja.Encje.Stanowisko)
            {
                adBazaProdukcja.Encje.Stanowisko s = (adBazaProdukcja.Encje.Stanowisko)ri.Node.Tag;

                if(s.Rola==adBazaProdukcja.Encje.Rola.Kierownik|| s.Rola == adBazaProdukcja.Encje.Rola.Brygadzista)
                {
                    // The index checks run in turn on the list as it shrinks. After RemoveAt(2),
                    // the next check sees the shifted list. The line blocks do not exclude each
                    // other: if exactly two lines go here, the count reaches 16 and the next line
                    // block also runs.
                    if (ri.Lines.Count == 18)
                    {
                        if (IsVerticalLine(ri.Lines[2])) ri.Lines.RemoveAt(2);
                        if (IsVerticalLine(ri.Lines[3])) ri.Lines.RemoveAt(3);
                        if (IsVerticalLine(ri.Lines[4])) ri.Lines.RemoveAt(4);
                    }

                    if (ri.Cells.Count == 9)
                    {
                        CellInfo ci0 = (CellInfo)ri.Cells[0];
                        CellInfo ci1 = (CellInfo)ri.Cells[1];
                        CellInfo ci2 = (CellInfo)ri.Cells[2];
                        CellInfo ci3 = (CellInfo)ri.Cells[3];
                        CellInfo ci4 = (CellInfo)ri.Cells[4];
                        CellInfo ci5 = (CellInfo)ri.Cells[5];
                        CellInfo ci6 = (CellInfo)ri.Cells[6];
                        CellInfo ci7 = (CellInfo)ri.Cells[7];
                        CellInfo ci8 = (CellInfo)ri.Cells[8];

                        // The merged area starts at cell 1 and ends at cell 4's right edge. For
                        // example, with cell 1 at x=100 and cell 4 ending at 400, the width is
                        // 300. The view info is computed on the full rectangle. The editor then
                        // gets it shrunk by one pixel on each side: 298 wide, starting at x=101.
                        Rectangle cra = new Rectangle(ci1.Bounds.Location, new Size((ci4.Bounds.Right - ci1.Bounds.Left), ci1.Bounds.Height));
                        ci1.CalcViewInfo(GInfo.Graphics, Point.Empty, cra);
                        cra.Inflate(-1, -1);
                        ci1.EditorViewInfo.Bounds = cra;

                        // The list is rebuilt without cells 2 to 4, so their columns draw nothing
                        // in this row and cell 1's editor covers them.
                        ri.Cells.Clear();
                        ri.Cells.Add(ci0);
                        ri.Cells.Add(ci1);
                        ri.Cells.Add(ci5);
                        ri.Cells.Add(ci6);
                        ri.Cells.Add(ci7);
                        ri.Cells.Add(ci8);
                    }

                    // The 8-cell layout has two cells to merge into cell 1, so up to two vertical
                    // lines are removed.
                    if (ri.Lines.Count == 16)
                    {
                        if (IsVerticalLine(ri.Lines[2])) ri.Lines.RemoveAt(2);
                        if (IsVerticalLine(ri.Lines[3])) ri.Lines.RemoveAt(3);
                    }

                    if (ri.Cells.Count == 8)
                    {
                        CellInfo ci0 = (CellInfo)ri.Cells[0];
                        CellInfo ci1 = (CellInfo)ri.Cells[1];
                        CellInfo ci2 = (CellInfo)ri.Cells[2];
                        CellInfo ci3 = (CellInfo)ri.Cells[3];
                        CellInfo ci4 = (CellInfo)ri.Cells[4];
                        CellInfo ci5 = (CellInfo)ri.Cells[5];
                        CellInfo ci6 = (CellInfo)ri.Cells[6];
                        CellInfo ci7 = (CellInfo)ri.Cells[7];

                        // Here the merged span runs from cell 1 to cell 3's right edge.
                        Rectangle cra = new Rectangle(ci1.Bounds.Location, new Size((ci3.Bounds.Right - ci1.Bounds.Left), ci1.Bounds.Height));
                        ci1.CalcViewInfo(GInfo.Graphics, Point.Empty, cra);
                        cra.Inflate(-1, -1);
                        ci1.EditorViewInfo.Bounds = cra;

                        ri.Cells.Clear();
                        ri.Cells.Add(ci0);
                        ri.Cells.Add(ci1);
                        ri.Cells.Add(ci4);
                        ri.Cells.Add(ci5);
                        ri.Cells.Add(ci6);
                        ri.Cells.Add(ci7);
                    }

                    // The 7-cell layout merges only cell 2, so one vertical line at most is
                    // removed.
                    if (ri.Lines.Count == 14)
                    {
                        if (IsVerticalLine(ri.Lines[2])) ri.Lines.RemoveAt(2);
                    }

                    if (ri.Cells.Count == 7)
                    {
                        CellInfo ci0 = (CellInfo)ri.Cells[0];
                        CellInfo ci1 = (CellInfo)ri.Cells[1];
                        CellInfo ci2 = (CellInfo)ri.Cells[2];
                        CellInfo ci3 = (CellInfo)ri.Cells[3];
                        CellInfo ci4 = (CellInfo)ri.Cells[4];
                        CellInfo ci5 = (CellInfo)ri.Cells[5];
                        CellInfo ci6 = (CellInfo)ri.Cells[6];

                        // The span covers cells 1 and 2, and cell 2 is left out of the rebuilt
                        // list below.
                        Rectangle cra = new Rectangle(ci1.Bounds.Location, new Size((ci2.Bounds.Right - ci1.Bounds.Left), ci1.Bounds.Height));
                        ci1.CalcViewInfo(GInfo.Graphics, Point.Empty, cra);
                        cra.Inflate(-1, -1);
                        ci1.EditorViewInfo.Bounds = cra;


                        ri.Cells.Clear();
                        ri.Cells.Add(ci0);
                        ri.Cells.Add(ci1);
                        ri.Cells.Add(ci3);
                        ri.Cells.Add(ci4);
                        ri.Cells.Add(ci5);
                        ri.Cells.Add(ci6);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the line object's public instance field Appearance through reflection. It compares
        /// that field by reference with the painted vertical-line appearance. A line type without
        /// that field makes fi null, and the next line then throws.
        /// </summary>
        private bool IsVerticalLine(object line)
        {
            FieldInfo fi = line.GetType().GetField("Appearance", BindingFlags.Public | BindingFlags.Instance);
            AppearanceObject objekt = (AppearanceObject)fi.GetValue(line);

            return (objekt == this.PaintAppearance.VertLine);
        }
    }
}
