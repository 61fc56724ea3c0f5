/*
 * ZleceniaTreeList watches its filter row. When the value typed into any column whose caption
 * contains "komplet" changes, the value is stored in FiltrKompletow and FiltrKompletowChanged is
 * raised before the base class handles the change. Its view info collapses each workstation-tagged
 * row into a single cell spanning the row width. It also marks the cells of a focused parent node
 * as focused.
 */
using adWspolne;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kontrolki;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public class ZleceniaTreeList : TreeList
    {
        /// <summary>
        /// Set only from filter-row edits below; subscribers read it when FiltrKompletowChanged
        /// fires.
        /// </summary>
        public String FiltrKompletow { get; set; }
        public event EventHandler FiltrKompletowChanged;

        public ZleceniaTreeList()
        {

        }

        protected override TreeListViewInfo CreateViewInfo()
        {
            return new ZleceniaTreeListViewInfo(this);
        }

        protected override void OnFilterRowValueChanging(TreeListColumn column, object value)
        {
            // The caption is matched case-insensitively as a substring, so any column whose
            // caption contains "komplet" triggers this. The event is raised with null EventArgs.
            if (column.Caption.ToLower().Contains("komplet"))
            {
                FiltrKompletow = adWspolne.Extensions.NaString(value);
                if (FiltrKompletowChanged != null) FiltrKompletowChanged(this, null);
            }
            base.OnFilterRowValueChanging(column, value);
        }
    }

    public class ZleceniaTreeListViewInfo : TreeListViewInfo
    {
        public ZleceniaTreeListViewInfo(TreeList fTreeList) : base(fTreeList)
        {
        }

        protected override void CalcRowCellsInfo(RowInfo ri, System.Collections.ArrayList viewInfoList)
        {
            base.CalcRowCellsInfo(ri, viewInfoList);

            // Stanowiska
            if (ri.Node.Tag != null && ri.Node.Tag is Stanowisko)
            {
                // Every vertical line is removed. The first cell is then stretched from its own
                // left edge to the last cell's right edge, keeping a one-pixel inner margin, and
                // becomes the row's only cell.
                for (int i = ri.Lines.Count - 1; !(i < 0); i--)
                    if (IsVerticalLine(ri.Lines[i])) ri.Lines.RemoveAt(i);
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
        }

        /// <summary>
        /// Same rule as in PrzydzialyTreeListViewInfo: a focused node with children gets
        /// FocusedCell on each of its cells.
        /// </summary>
        protected override TreeNodeCellState CalcRowCellState(CellInfo cell)
        {
            TreeNodeCellState res = base.CalcRowCellState(cell);
            if (cell.RowInfo.Node.HasChildren && cell.RowInfo.Node == TreeList.FocusedNode)
                res |= TreeNodeCellState.FocusedCell;
            return res;
        }

        /// <summary>
        /// Identifies a vertical line by reading its public "Appearance" field through reflection
        /// and comparing it with == against PaintAppearance.VertLine.
        /// </summary>
        private bool IsVerticalLine(object line)
        {
            FieldInfo fi = line.GetType().GetField("Appearance", BindingFlags.Instance | BindingFlags.Public);
            DevExpress.Utils.AppearanceObject lineAppearance = (AppearanceObject)fi.GetValue(line);
            return lineAppearance == PaintAppearance.VertLine;
        }
    }
}
