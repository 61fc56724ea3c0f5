// Stand-in for the DevExpress WinForms suite: DevExpress.XtraTreeList (+ .Nodes, .Columns, .Data, .ViewInfo,
// .Painter). A TreeList is an owner-drawn TreeView with a header strip: each node row is laid out in the
// visible columns (ViewInfo), its background filled by the painter, its cells styled by NodeCellStyle and
// CustomDrawNodeCell. Nodes come from AppendNode, a DataSource with KeyFieldName/ParentFieldName, or an
// IVirtualTreeListData source. Only the members this project calls. Not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Painter;

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.Columns
{
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith }
    public enum FixedStyle { None, Left, Right }
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool Printable { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; } = true;
        public DefaultBoolean AllowFilter { get; set; }
    }
    public class TreeListOptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public AutoFilterCondition AutoFilterCondition { get; set; }
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
        public int FilterPopupMode { get; set; }
    }
    /// <summary>A tree column: field, caption, visible position, format, editor, footer summary.</summary>
    public class TreeListColumn : Component
    {
        bool visible;
        int visibleIndex = -1;
        string caption;
        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string Caption { get => caption ?? FieldName; set { caption = value; TreeList?.LayoutChanged(); } }
        public string GetCaption() => Caption;
        public bool Visible { get => visible; set { if (visible == value) return; visible = value; if (value && visibleIndex < 0) visibleIndex = TreeList == null ? 0 : TreeList.Columns.Count(c => c.visible && c != this); if (!value) visibleIndex = -1; TreeList?.LayoutChanged(); } }
        public int VisibleIndex { get => visible ? visibleIndex : -1; set { visibleIndex = value; visible = value >= 0; TreeList?.LayoutChanged(); } }
        public int AbsoluteIndex => TreeList?.Columns.IndexOf(this) ?? -1;
        public int Width { get; set; } = 75;
        public int VisibleWidth => Width;
        public int MinWidth { get; set; } = 20;
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public int ImageIndex { get; set; } = -1;
        public FixedStyle Fixed { get; set; }
        public TreeList TreeList { get; internal set; }
        public RepositoryItem ColumnEdit { get; set; }
        public RepositoryItem RealColumnEdit => ColumnEdit;
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo Format { get; } = new FormatInfo();
        public DevExpress.XtraTreeList.Data.UnboundColumnType UnboundType { get; set; }
        /// <summary>
        /// This stub never evaluates the expression. An unbound column gets values only from
        /// SetValue or from CustomUnboundColumnData, unlike DevExpress, which computes the column
        /// from this expression.
        /// </summary>
        public string UnboundExpression { get; set; }
        public SortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public SummaryItemType SummaryFooter { get; set; } = SummaryItemType.None;
        public string SummaryFooterStrFormat { get; set; } = "";
        public bool AllNodesSummary { get; set; }
        public Type ColumnType { get; set; } = typeof(object);
        /// <summary>
        /// Only stored here: no node is hidden by a column filter, unlike DevExpress.
        /// </summary>
        public string FilterString { get; set; }
        public string FilterInfo { get; set; }
        /// <summary>
        /// Does nothing in this stub, so the width stays as set, unlike DevExpress, where BestFit
        /// resizes the column to fit its content.
        /// </summary>
        public void BestFit() { }
        public override string ToString() => Caption;
    }
    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        readonly List<TreeListColumn> list = new List<TreeListColumn>();
        readonly TreeList owner;
        internal TreeListColumnCollection(TreeList t) { owner = t; }
        public TreeListColumn this[int i] => list[i];
        public TreeListColumn this[string name] => ColumnByFieldName(name) ?? ColumnByName(name);
        public int Count => list.Count;
        public TreeListColumn ColumnByFieldName(string f) => list.FirstOrDefault(c => c.FieldName == f) ?? list.FirstOrDefault(c => string.Equals(c.FieldName, f, StringComparison.OrdinalIgnoreCase));
        public TreeListColumn ColumnByName(string n) => list.FirstOrDefault(c => c.Name == n);
        public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
        public void Add(TreeListColumn c) { if (list.Contains(c)) return; c.TreeList = owner; list.Add(c); owner.LayoutChanged(); }
        public TreeListColumn AddField(string field) { var c = new TreeListColumn { FieldName = field, Name = "col" + field }; Add(c); return c; }
        public TreeListColumn AddVisible(string field) { var c = AddField(field); c.Visible = true; return c; }
        public TreeListColumn AddVisible(string field, string caption) { var c = AddVisible(field); c.Caption = caption; return c; }
        public void AddRange(TreeListColumn[] cols) { foreach (var c in cols) { c.TreeList = owner; if (!list.Contains(c)) list.Add(c); } owner.LayoutChanged(); }
        public void Remove(TreeListColumn c) { list.Remove(c); owner.LayoutChanged(); }
        public void RemoveAt(int i) { list.RemoveAt(i); owner.LayoutChanged(); }
        public void Clear() { list.Clear(); owner.LayoutChanged(); }
        public int IndexOf(TreeListColumn c) => list.IndexOf(c);
        public bool Contains(TreeListColumn c) => list.Contains(c);
        public IEnumerator<TreeListColumn> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node: one value per column, child nodes, state; shown by a TreeNode of the owner's TreeView.</summary>
    public class TreeListNode
    {
        internal readonly Dictionary<TreeListColumn, object> values = new Dictionary<TreeListColumn, object>();
        internal readonly TreeNode View = new TreeNode();
        internal object DataRow;
        static int nextId;
        bool isChecked;
        CheckState checkState;
        public TreeListNode() { Id = nextId++; View.Tag = this; Nodes = new TreeListNodes(null, this); }
        internal TreeListNode(TreeList owner, TreeListNode parent) : this() { TreeList = owner; ParentNode = parent; Nodes = new TreeListNodes(owner, this); }
        public int Id { get; internal set; }
        public object Tag { get; set; }
        public TreeList TreeList { get; internal set; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNode RootNode { get { var n = this; while (n.ParentNode != null) n = n.ParentNode; return n; } }
        public TreeListNodes Nodes { get; private set; }
        public TreeListNodes Owner => ParentNode?.Nodes ?? TreeList?.Nodes;
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public bool HasChildren { get => Nodes.Count > 0 || hasChildrenFlag; set { hasChildrenFlag = value; if (value && Nodes.Count == 0 && View.Nodes.Count == 0) View.Nodes.Add(new TreeNode { Tag = Placeholder }); } }
        bool hasChildrenFlag;
        internal static readonly object Placeholder = new object();
        public bool Expanded { get => View.IsExpanded; set { if (value) { if (TreeList == null || TreeList.RaiseBeforeExpand(this)) View.Expand(); } else View.Collapse(); } }
        public bool Checked { get => isChecked; set { isChecked = value; checkState = value ? CheckState.Checked : CheckState.Unchecked; View.Checked = value; } }
        public CheckState CheckState { get => checkState; set { checkState = value; isChecked = value == CheckState.Checked; View.Checked = isChecked; } }
        public bool Selected { get => TreeList?.Selection.Contains(this) == true; set { if (TreeList == null) return; if (value) TreeList.Selection.Add(this); else TreeList.Selection.Remove(this); } }
        public bool Focused { get => TreeList?.FocusedNode == this; set { if (value && TreeList != null) TreeList.FocusedNode = this; } }
        /// <summary>
        /// Only stored here. A node whose Visible is false still has its row drawn and counted,
        /// unlike DevExpress, where such a node is not displayed.
        /// </summary>
        public bool Visible { get; set; } = true;
        public int StateImageIndex { get; set; } = -1;
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;
        public int Index => Owner?.IndexOf(this) ?? -1;
        public int VisibleIndex => TreeList?.GetVisibleIndexByNode(this) ?? -1;
        public TreeListNode FirstNode => Nodes.FirstNode;
        public TreeListNode LastNode => Nodes.LastNode;
        public TreeListNode NextNode { get { var o = Owner; var i = Index; return o != null && i >= 0 && i + 1 < o.Count ? o[i + 1] : null; } }
        public TreeListNode PrevNode { get { var o = Owner; var i = Index; return o != null && i > 0 ? o[i - 1] : null; } }
        public TreeListNode NextVisibleNode => View.NextVisibleNode?.Tag as TreeListNode;
        public TreeListNode PrevVisibleNode => View.PrevVisibleNode?.Tag as TreeListNode;
        public object this[object columnId] { get => GetValue(columnId); set => SetValue(columnId, value); }
        public object GetValue(object columnId) => TreeList == null ? (columnId is TreeListColumn c0 && values.TryGetValue(c0, out var v0) ? v0 : null) : TreeList.GetNodeValue(this, TreeList.ColumnOf(columnId));
        public void SetValue(object columnId, object value) { var c = TreeList?.ColumnOf(columnId) ?? columnId as TreeListColumn; if (c == null) return; TreeList?.SetNodeValue(this, c, value); if (TreeList == null) values[c] = value; }
        public string GetDisplayText(object columnId) => TreeList?.GetDisplayText(this, TreeList.ColumnOf(columnId)) ?? Convert.ToString(GetValue(columnId));
        public void ExpandAll() { if (TreeList == null || TreeList.RaiseBeforeExpand(this)) View.ExpandAll(); }
        public void Collapse() => View.Collapse();
        public void CollapseAll() => View.Collapse(false);
        public void Expand() => Expanded = true;
        public bool IsVisible => View.IsVisible;
        public int Count => Nodes.Count;
        public bool HasAsParent(TreeListNode n) { for (var p = ParentNode; p != null; p = p.ParentNode) if (p == n) return true; return false; }
        public override string ToString() => TreeList?.Columns.Count > 0 ? GetDisplayText(TreeList.Columns[0]) : base.ToString();
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        internal TreeList owner;
        public TreeListNodes(TreeList owner) { this.owner = owner; }
        internal TreeListNodes(TreeList owner, TreeListNode parent) { this.owner = owner; ParentNode = parent; }
        public TreeListNode ParentNode { get; }
        public TreeList TreeList => owner ?? ParentNode?.TreeList;
        public int Count => list.Count;
        public TreeListNode this[int i] => list[i];
        public TreeListNode FirstNode => list.FirstOrDefault();
        public TreeListNode LastNode => list.LastOrDefault();
        internal TreeNodeCollection ViewNodes => ParentNode != null ? ParentNode.View.Nodes : TreeList?.View.Nodes;
        internal void AddInternal(TreeListNode n, int index = -1)
        {
            n.TreeList = TreeList; n.ParentNode = ParentNode;
            if (index < 0 || index > list.Count) { list.Add(n); index = list.Count - 1; } else list.Insert(index, n);
            var vn = ViewNodes;
            if (vn != null)
            {
                if (vn.Count == 1 && vn[0].Tag == TreeListNode.Placeholder) vn.Clear();
                vn.Insert(index, n.View);
            }
            TreeList?.OnNodeAdded(n);
        }
        public TreeListNode Add(object data) { var t = TreeList; if (t != null) return t.AppendNode(data, ParentNode); var n = new TreeListNode(); AddInternal(n); return n; }
        public TreeListNode Add(params object[] values) => Add((object)values);
        public void Add(TreeListNode n) => AddInternal(n);
        public void Remove(TreeListNode n) { if (!list.Remove(n)) return; n.View.Remove(); TreeList?.OnNodeRemoved(n); }
        public void RemoveAt(int i) => Remove(list[i]);
        public void Clear() { foreach (var n in list.ToList()) Remove(n); list.Clear(); ViewNodes?.Clear(); }
        public int IndexOf(TreeListNode n) => list.IndexOf(n);
        public bool Contains(TreeListNode n) => list.Contains(n);
        public TreeListNode FindNodeByID(int id) { foreach (var n in list) { if (n.Id == id) return n; var c = n.Nodes.FindNodeByID(id); if (c != null) return c; } return null; }
        public TreeListNode FindNodeByKeyID(object key) => TreeList?.FindNodeByKeyID(key);
        public TreeListNode FindNodeByFieldValue(string field, object value) => TreeList?.FindNodeByFieldValue(field, value);
        internal void Sort(Comparison<TreeListNode> cmp) { list.Sort(cmp); var vn = ViewNodes; if (vn == null) return; vn.Clear(); foreach (var n in list) vn.Add(n.View); }
        public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
        public virtual bool NeedsFullIteration => true;
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    [Flags] public enum TreeNodeCellState { Dirty = 0, Focused = 1, Selected = 2, FocusedCell = 4, TreeFocused = 8, Odd = 16, Even = 32, FocusedAndTreeFocused = 9 }

    /// <summary>One grid line of a row (a thin rectangle filled with its appearance's back colour).</summary>
    public class LineInfo
    {
        public LineInfo() { }
        public LineInfo(Rectangle rect, AppearanceObject appearance) { Rect = rect; Appearance = appearance; }
        public Rectangle Rect;
        public AppearanceObject Appearance;
        public Rectangle Bounds => Rect;
    }
    /// <summary>One cell of a row: column, bounds, value, state.</summary>
    public class CellInfo
    {
        public CellInfo(RowInfo ri, TreeListColumn column) { RowInfo = ri; Column = column; }
        public RowInfo RowInfo { get; }
        public TreeListColumn Column { get; }
        public Rectangle Bounds { get; set; }
        public Rectangle CellValueRect => Bounds;
        public object CellValue { get; set; }
        public string CellText { get; set; }
        public TreeNodeCellState State { get; set; }
        public AppearanceObject PaintAppearance { get; } = new AppearanceObject();
        public CellInfoEditorViewInfo EditorViewInfo { get; } = new CellInfoEditorViewInfo();
        public object Value => CellValue;
        /// <summary>Moves the cell (and its editor area) to the given bounds.</summary>
        public void CalcViewInfo(Graphics g, Point mousePos, Rectangle bounds) { Bounds = bounds; EditorViewInfo.Bounds = bounds; }
    }
    public class CellInfoEditorViewInfo { public AppearanceObject PaintAppearance { get; } = new AppearanceObject(); public Rectangle Bounds { get; set; } public object EditValue { get; set; } public string DisplayText { get; set; } public bool AllowOverridedState { get; set; } }
    /// <summary>Layout of one node row: its cells and lines; its Appearance is the row background.</summary>
    public class RowInfo : StyleObjectInfoArgs
    {
        public RowInfo(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
        public List<CellInfo> Cells { get; } = new List<CellInfo>();
        public List<LineInfo> Lines { get; } = new List<LineInfo>();
        public Rectangle DataBounds { get; set; }
        public int Level => Node.Level;
        public int VisibleIndex { get; set; }
        public TreeNodeCellState RowState { get; set; }
        public bool Selected => (RowState & TreeNodeCellState.Selected) != 0 || (RowState & TreeNodeCellState.Focused) != 0;
        public AppearanceObject PaintAppearance => Appearance;
    }
    public class GraphicsInfo { public Graphics Graphics { get; internal set; } public GraphicsCache Cache { get; internal set; } }
    public class TreeListViewRects { public Rectangle Client { get; set; } public Rectangle Rows { get; set; } public Rectangle ColumnPanel { get; set; } public int IndicatorWidth { get; set; } }

    /// <summary>Computes the cells and lines of each row; subclasses rearrange them.</summary>
    public class TreeListViewInfo
    {
        public TreeListViewInfo(TreeList treeList) { TreeList = treeList; }
        public TreeList TreeList { get; }
        public GraphicsInfo GInfo { get; } = new GraphicsInfo();
        public TreeListViewRects ViewRects { get; } = new TreeListViewRects();
        public TreeListAppearanceCollection PaintAppearance => TreeList.Appearance;
        public AppearanceObject PaintAppearanceHorzLine => TreeList.Appearance.HorzLine;
        public AppearanceObject PaintAppearanceVertLine => TreeList.Appearance.VertLine;
        public int RowHeight => TreeList.View.ItemHeight;
        internal RowInfo Build(TreeListNode node, Rectangle bounds, int indent)
        {
            var ri = new RowInfo(node) { Bounds = bounds, DataBounds = new Rectangle(bounds.X + indent, bounds.Y, Math.Max(0, bounds.Width - indent), bounds.Height), VisibleIndex = TreeList.GetVisibleIndexByNode(node) };
            ri.SetAppearance(new AppearanceObject());
            ri.Appearance.Assign(TreeList.Appearance.Row);
            var state = TreeNodeCellState.Dirty;
            if (TreeList.FocusedNode == node) state |= TreeNodeCellState.Focused | (TreeList.ContainsFocus ? TreeNodeCellState.TreeFocused : 0);
            if (node.Selected) state |= TreeNodeCellState.Selected;
            ri.RowState = state;
            CalcRowCellsInfo(ri, new ArrayList());
            return ri;
        }
        protected virtual void CalcRowCellsInfo(RowInfo ri, ArrayList viewInfoList)
        {
            int x = ri.Bounds.X;
            bool first = true;
            foreach (var c in TreeList.VisibleColumns)
            {
                int w = TreeList.ColumnWidth(c);
                var left = first ? ri.DataBounds.X : x;
                var ci = new CellInfo(ri, c) { Bounds = new Rectangle(left, ri.Bounds.Y, Math.Max(0, x + w - left), ri.Bounds.Height) };
                ci.CellValue = TreeList.GetNodeValue(ri.Node, c);
                ci.CellText = TreeList.GetDisplayText(ri.Node, c);
                ci.State = CalcRowCellState(ci);
                ri.Cells.Add(ci);
                viewInfoList.Add(ci);
                // Each cell's lines follow it: its right edge, then its bottom edge.
                if (TreeList.OptionsView.ShowVertLines) ri.Lines.Add(new LineInfo(new Rectangle(x + w - 1, ri.Bounds.Y, 1, ri.Bounds.Height), PaintAppearanceVertLine));
                if (TreeList.OptionsView.ShowHorzLines) ri.Lines.Add(new LineInfo(new Rectangle(x, ri.Bounds.Bottom - 1, w, 1), PaintAppearanceHorzLine));
                x += w;
                first = false;
            }
        }
        protected virtual TreeNodeCellState CalcRowCellState(CellInfo cell)
        {
            var s = cell.RowInfo.RowState;
            if ((s & TreeNodeCellState.Focused) != 0 && TreeList.FocusedColumn == cell.Column) s |= TreeNodeCellState.FocusedCell;
            return s;
        }
    }
}

namespace DevExpress.XtraTreeList.Painter
{
    /// <summary>Draws a cell the default way (background and text) from a custom-draw handler.</summary>
    public class DefaultPaintHelper
    {
        public void DrawNodeCell(DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e) => e.DefaultDraw();
    }
    /// <summary>Fills a row's background and draws its lines; subclasses change the row colour.</summary>
    public class TreeListPainter
    {
        public DefaultPaintHelper DefaultPaintHelper { get; } = new DefaultPaintHelper();
        internal void Fill(RowInfo ri) => FillRowBackground(ri);
        internal void Lines(RowInfo ri) => DrawRowLines(ri);
        protected virtual void FillRowBackground(RowInfo ri)
        {
            ri.Appearance.DrawBackground(ri.Cache, ri.Bounds);
        }
        protected virtual void DrawRowLines(RowInfo ri)
        {
            foreach (var l in ri.Lines)
            {
                var c = l.Appearance != null && !l.Appearance.BackColor.IsEmpty ? l.Appearance.BackColor : SystemColors.ControlLight;
                ri.Cache.FillRectangle(c, l.Rect);
            }
        }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Empty, Cell, Row, RowIndent, RowIndicator, Button, StateImage, SelectImage, Column, ColumnButton, ColumnEdge, ColumnPanel, FixedLeftDiv, FixedRightDiv, SummaryFooter, RowFooter, HScrollBar, VScrollBar, FilterPanel, AutoFilterRow, NodeCheckBox, CustomizationForm }
    public enum LineStyle { None, Percent50, Solid, Dark, Light, Wide, Large }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum TreeListMultiSelectMode { RowSelect, CellSelect }
    public enum NodeChangeTypeEnum { Add, Remove, Expanded, Collapsed, CheckedState, ImageIndex, SelectImageIndex, StateImageIndex, Tag, User1, User2, User3 }
    public enum FilterMode { Default, Standard, Smart, Extended, ParentBranch, EntireBranch, Matches }
    public enum TreeListMenuType { User, Column, Summary, Node }

    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public Point MousePoint { get; internal set; }
        public Rectangle Bounds { get; internal set; }
        public bool InRow => Node != null;
        public bool InRowCell => HitInfoType == HitInfoType.Cell;
        public bool InColumn => HitInfoType == HitInfoType.Column;
        public bool InColumnPanel => HitInfoType == HitInfoType.Column || HitInfoType == HitInfoType.ColumnPanel;
        public bool IsValid => HitInfoType != HitInfoType.None;
    }

    public class NodeEventArgs : EventArgs { public NodeEventArgs(TreeListNode node) { Node = node; } public TreeListNode Node { get; } }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public class FocusedNodeChangedEventArgs : NodeEventArgs { public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; } public TreeListNode OldNode { get; } }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public class BeforeFocusNodeEventArgs : NodeEventArgs { public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; } public TreeListNode OldNode { get; } public bool CanFocus { get; set; } = true; }
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
    public class BeforeExpandEventArgs : NodeEventArgs { public BeforeExpandEventArgs(TreeListNode node) : base(node) { } public bool CanExpand { get; set; } = true; }
    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);
    public class BeforeCollapseEventArgs : NodeEventArgs { public BeforeCollapseEventArgs(TreeListNode node) : base(node) { } public bool CanCollapse { get; set; } = true; }
    public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);
    public class CheckNodeEventArgs : NodeEventArgs { public CheckNodeEventArgs(TreeListNode node, CheckState prev, CheckState state) : base(node) { PrevState = prev; State = state; } public CheckState PrevState { get; } public CheckState State { get; set; } public bool CanCheck { get; set; } = true; }
    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);
    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListColumn column, TreeListNode node, AppearanceObject appearance) : base(node) { Column = column; Appearance = appearance; }
        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, object value, string text, CellInfo info)
        { Cache = cache; Bounds = bounds; Appearance = appearance; Node = node; Column = column; CellValue = value; CellText = text; CellInfo = info; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public Rectangle EditBounds => Bounds;
        public AppearanceObject Appearance { get; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object CellValue { get; }
        public string CellText { get; set; }
        public bool Handled { get; set; }
        public bool Focused => Node?.TreeList?.FocusedNode == Node;
        public CellInfo CellInfo { get; }
        public CellInfoEditorViewInfo EditViewInfo => CellInfo?.EditorViewInfo;
        public StyleObjectInfoArgs ObjectArgs => objectArgs ?? (objectArgs = new StyleObjectInfoArgs(Cache, Bounds, Appearance));
        StyleObjectInfoArgs objectArgs;
        public void DefaultDraw() { Appearance.DrawBackground(Cache, Bounds); Appearance.DrawString(Cache, CellText, Bounds); Handled = true; }
    }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
    public class CustomDrawColumnHeaderEventArgs : EventArgs
    {
        public CustomDrawColumnHeaderEventArgs(GraphicsCache cache, Rectangle bounds, TreeListColumn column, string caption) { Cache = cache; Bounds = bounds; Column = column; Caption = caption; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public Rectangle CaptionRect => Bounds;
        public TreeListColumn Column { get; }
        public string Caption { get; set; }
        public bool Handled { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public StyleObjectInfoArgs ObjectArgs => objectArgs ?? (objectArgs = new StyleObjectInfoArgs(Cache, Bounds, Appearance));
        StyleObjectInfoArgs objectArgs;
        public HeaderObjectPainter Painter { get; } = new HeaderObjectPainter();
        public HitInfoType ColumnType => Column == null ? HitInfoType.ColumnPanel : HitInfoType.Column;
    }
    /// <summary>Draws a column header background (a raised button face).</summary>
    public class HeaderObjectPainter : ObjectPainter
    {
        public override void DrawObject(ObjectInfoArgs e) { if (e.Bounds.Width > 0 && e.Bounds.Height > 0) ControlPaint.DrawButton(e.Graphics, e.Bounds, ButtonState.Normal); }
        public Bitmap DrawElementInfoBitmap(ObjectInfoArgs e)
        {
            var bmp = new Bitmap(Math.Max(1, e.Bounds.Width), Math.Max(1, e.Bounds.Height));
            using (var g = Graphics.FromImage(bmp)) ControlPaint.DrawButton(g, new Rectangle(0, 0, bmp.Width, bmp.Height), ButtonState.Normal);
            return bmp;
        }
    }
    public delegate void CustomDrawColumnHeaderEventHandler(object sender, CustomDrawColumnHeaderEventArgs e);
    public class FilterNodeEventArgs : NodeEventArgs { public FilterNodeEventArgs(TreeListNode node) : base(node) { } public bool Handled { get; set; } }
    public delegate void FilterNodeEventHandler(object sender, FilterNodeEventArgs e);
    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class GetCustomSummaryValueEventArgs : EventArgs
    {
        public GetCustomSummaryValueEventArgs(TreeListNodes nodes, TreeListColumn column, bool isSummaryFooter) { Nodes = nodes; Column = column; IsSummaryFooter = isSummaryFooter; }
        public TreeListNodes Nodes { get; }
        public TreeListColumn Column { get; }
        public bool IsSummaryFooter { get; }
        public object CustomValue { get; set; }
    }
    public delegate void GetCustomSummaryValueEventHandler(object sender, GetCustomSummaryValueEventArgs e);
    public class GetSelectImageEventArgs : NodeEventArgs { public GetSelectImageEventArgs(TreeListNode node, bool focused) : base(node) { FocusedNode = focused; } public bool FocusedNode { get; } public int NodeImageIndex { get; set; } = -1; }
    public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);
    public class GetStateImageEventArgs : NodeEventArgs { public GetStateImageEventArgs(TreeListNode node) : base(node) { } public int NodeImageIndex { get; set; } = -1; }
    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);
    public class CompareNodeValuesEventArgs : EventArgs
    {
        public CompareNodeValuesEventArgs(TreeListNode n1, TreeListNode n2, object v1, object v2, TreeListColumn c, SortOrder order) { Node1 = n1; Node2 = n2; NodeValue1 = v1; NodeValue2 = v2; Column = c; SortOrder = order; }
        public TreeListNode Node1 { get; } public TreeListNode Node2 { get; } public object NodeValue1 { get; } public object NodeValue2 { get; } public TreeListColumn Column { get; } public SortOrder SortOrder { get; } public int Result { get; set; }
    }
    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);
    public class CalcNodeHeightEventArgs : NodeEventArgs { public CalcNodeHeightEventArgs(TreeListNode node, int h) : base(node) { NodeHeight = h; } public int NodeHeight { get; set; } }
    public delegate void CalcNodeHeightEventHandler(object sender, CalcNodeHeightEventArgs e);
    public class NodeChangedEventArgs : NodeEventArgs { public NodeChangedEventArgs(TreeListNode node, NodeChangeTypeEnum t) : base(node) { ChangeType = t; } public NodeChangeTypeEnum ChangeType { get; } }
    public delegate void NodeChangedEventHandler(object sender, NodeChangedEventArgs e);
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(DevExpress.XtraTreeList.Menu.TreeListMenu menu, TreeListHitInfo hi) { Menu = menu; HitInfo = hi; }
        public DevExpress.XtraTreeList.Menu.TreeListMenu Menu { get; set; }
        public TreeListHitInfo HitInfo { get; }
        public Point Point => HitInfo.MousePoint;
        public bool Allow { get; set; } = true;
        public TreeListMenuType MenuType => HitInfo.InColumn ? TreeListMenuType.Column : HitInfo.InRow ? TreeListMenuType.Node : TreeListMenuType.User;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public class VirtualTreeGetChildNodesInfo { public VirtualTreeGetChildNodesInfo(object node) { Node = node; } public object Node { get; } public IList Children { get; set; } }
    public class VirtualTreeGetCellValueInfo { public VirtualTreeGetCellValueInfo(object node, TreeListColumn column) { Node = node; Column = column; } public object Node { get; } public TreeListColumn Column { get; } public object CellData { get; set; } public bool IsNodeExpanded { get; internal set; } }
    public class VirtualTreeSetCellValueInfo { public VirtualTreeSetCellValueInfo(object node, TreeListColumn column, object oldData, object newData) { Node = node; Column = column; OldCellData = oldData; NewCellData = newData; } public object Node { get; } public TreeListColumn Column { get; } public object OldCellData { get; } public object NewCellData { get; } public bool Cancel { get; set; } }

    public class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        /// <summary>
        /// The default of true matches DevExpress, but this stub never draws a row indicator column
        /// whatever the value.
        /// </summary>
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowSummaryFooter { get; set; }
        public bool ShowCheckBoxes { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFocusedFrame { get; set; } = true;
        public bool ShowPreview { get; set; }
        public bool ShowTreeLines { get => TreeLineStyle != LineStyle.None; set => TreeLineStyle = value ? LineStyle.Percent50 : LineStyle.None; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool AutoWidth { get; set; } = true;
        public bool AutoCalcPreviewLineCount { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public LineStyle TreeLineStyle { get; set; } = LineStyle.Percent50;
        public bool ShowCaption { get; set; }
        public bool ShowIndentAsRowStyle { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool AllowHtmlDrawHeaders { get; set; }
    }
    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowRecursiveNodeChecking { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoNodeHeight { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool MoveOnEdit { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool AllowPixelScrolling { get; set; }
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool UseTabKey { get; set; }
        public bool EnterMovesNextColumn { get; set; }
        public int EditorShowMode { get; set; }
        public bool AutoFocusNewNode { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
    }
    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public TreeListMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool InvertSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; }
        public bool SelectNodesOnRightClick { get; set; }
    }
    public class TreeListOptionsMenu { public bool EnableColumnMenu { get; set; } = true; public bool EnableFooterMenu { get; set; } = true; public bool ShowAutoFilterRowItem { get; set; } = true; public bool EnableNodeMenu { get; set; } = true; }
    public class TreeListOptionsPrint { public bool PrintTree { get; set; } = true; public bool PrintHorzLines { get; set; } = true; public bool PrintVertLines { get; set; } = true; public bool PrintPageHeader { get; set; } = true; public bool PrintReportFooter { get; set; } = true; public bool PrintTreeButtons { get; set; } = true; public bool AutoWidth { get; set; } = true; public bool PrintAllNodes { get; set; } public bool UsePrintStyles { get; set; } public bool PrintFilledTreeIndent { get; set; } public bool PrintImages { get; set; } = true; public bool PrintCheckBoxes { get; set; } }
    public class TreeListOptionsFind { public bool AllowFindPanel { get; set; } = true; public bool AlwaysVisible { get; set; } public DevExpress.XtraEditors.FindMode FindMode { get; set; } public bool ShowCloseButton { get; set; } = true; public int FindDelay { get; set; } = 1000; public string FindNullPrompt { get; set; } public bool HighlightFindResults { get; set; } = true; }
    public class TreeListOptionsFilter { public bool AllowFilterEditor { get; set; } = true; public FilterMode FilterMode { get; set; } public bool ShowAllValuesInFilterPopup { get; set; } public bool AllowColumnMRUFilterList { get; set; } = true; public bool AllowMRUFilterList { get; set; } = true; }
    public class TreeListOptionsCustomization { public bool AllowColumnMoving { get; set; } = true; public bool AllowColumnResizing { get; set; } = true; public bool AllowFilter { get; set; } = true; public bool AllowSort { get; set; } = true; public bool AllowQuickHideColumns { get; set; } = true; public bool ShowBandsInCustomizationForm { get; set; } = true; public bool AllowBandMoving { get; set; } = true; public bool AllowBandResizing { get; set; } = true; public bool AllowChangeColumnParent { get; set; } public bool AllowChangeBandParent { get; set; } }
    public class TreeListOptionsLayout { public bool StoreAppearance { get; set; } public bool AddNewColumns { get; set; } = true; public bool RemoveOldColumns { get; set; } = true; }
    public class TreeListAppearanceCollection
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject TreeLine { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject CustomizationFormHint { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanelBackground { get; } = new AppearanceObject();
        public AppearanceObject Caption { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
    }
    public class TreeListSelection : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeList owner;
        internal TreeListSelection(TreeList t) { owner = t; }
        public int Count => list.Count;
        public TreeListNode this[int i] => list[i];
        public void Add(TreeListNode n) { if (n == null || list.Contains(n)) return; if (!owner.OptionsSelection.MultiSelect) list.Clear(); list.Add(n); owner.RaiseSelectionChanged(); }
        public void Add(IEnumerable<TreeListNode> ns) { foreach (var n in ns) Add(n); }
        public void Remove(TreeListNode n) { if (list.Remove(n)) owner.RaiseSelectionChanged(); }
        public void Clear() { if (list.Count == 0) return; list.Clear(); owner.RaiseSelectionChanged(); }
        public bool Contains(TreeListNode n) => list.Contains(n);
        public void Set(TreeListNode n) { list.Clear(); if (n != null) list.Add(n); owner.RaiseSelectionChanged(); }
        public void SelectAll() { list.Clear(); foreach (var n in owner.AllNodes()) list.Add(n); owner.RaiseSelectionChanged(); }
        public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>The tree: an owner-drawn TreeView below a column header strip.</summary>
    public partial class TreeList : UserControl, ISupportInitialize
    {
        /// <summary>Data a virtual tree reads from its nodes.</summary>
        public interface IVirtualTreeListData
        {
            void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info);
            void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info);
            void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info);
        }

        internal readonly TreeView View;
        readonly Panel header;
        readonly Label footer;
        TreeListNode focusedNode;
        TreeListColumn focusedColumn;
        object dataSource;
        int updating;
        TreeListViewInfo viewInfo;
        TreeListPainter painter;
        public TreeList()
        {
            View = new TreeView { Dock = DockStyle.Fill, DrawMode = TreeViewDrawMode.OwnerDrawAll, HideSelection = false, FullRowSelect = true, ShowLines = true, ItemHeight = 20, BorderStyle = System.Windows.Forms.BorderStyle.None };
            header = new Panel { Dock = DockStyle.Top, Height = 22 };
            footer = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleRight };
            Controls.Add(View); Controls.Add(header); Controls.Add(footer);
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this);
            Selection = new TreeListSelection(this);
            header.Paint += PaintHeader;
            header.MouseClick += (s, e) => { var c = ColumnAtX(e.X); if (c != null && e.Button == MouseButtons.Left && OptionsCustomization.AllowSort && c.OptionsColumn.AllowSort) { c.SortOrder = c.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending; foreach (var o in Columns) if (o != c) o.SortOrder = SortOrder.None; SortNodes(); } };
            View.DrawNode += DrawNode;
            View.AfterSelect += (s, e) => { if (e.Node?.Tag is TreeListNode n) SetFocused(n, false); };
            View.BeforeExpand += (s, e) =>
            {
                if (!(e.Node.Tag is TreeListNode n)) return;
                if (!RaiseBeforeExpand(n)) { e.Cancel = true; return; }
                if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == TreeListNode.Placeholder) { e.Node.Nodes.Clear(); LoadVirtualChildren(n); }
            };
            View.AfterExpand += (s, e) => { if (e.Node.Tag is TreeListNode n) AfterExpand?.Invoke(this, new NodeEventArgs(n)); };
            View.BeforeCollapse += (s, e) => { if (e.Node.Tag is TreeListNode n && BeforeCollapse != null) { var a = new BeforeCollapseEventArgs(n); BeforeCollapse(this, a); e.Cancel = !a.CanCollapse; } };
            View.AfterCollapse += (s, e) => { if (e.Node.Tag is TreeListNode n) AfterCollapse?.Invoke(this, new NodeEventArgs(n)); };
            View.AfterCheck += (s, e) =>
            {
                if (!(e.Node.Tag is TreeListNode n) || n.Checked == e.Node.Checked) return;
                var prev = n.CheckState; var st = e.Node.Checked ? CheckState.Checked : CheckState.Unchecked;
                if (BeforeCheckNode != null) { var a = new CheckNodeEventArgs(n, prev, st); BeforeCheckNode(this, a); if (!a.CanCheck) { e.Node.Checked = n.Checked; return; } st = a.State; }
                n.CheckState = st;
                if (OptionsBehavior.AllowRecursiveNodeChecking) foreach (var c in Descendants(n)) c.CheckState = st;
                AfterCheckNode?.Invoke(this, new NodeEventArgs(n));
                View.Invalidate();
            };
            View.NodeMouseClick += (s, e) =>
            {
                if (e.Node?.Tag is TreeListNode n)
                {
                    if (e.Button == MouseButtons.Right && OptionsSelection.SelectNodesOnRightClick) SetFocused(n, true);
                    if (OptionsSelection.MultiSelect && (ModifierKeys & Keys.Control) != 0) { if (n.Selected) Selection.Remove(n); else Selection.Add(n); View.Invalidate(); }
                    var col = ColumnAtX(e.X); if (col != null && col != focusedColumn) FocusedColumn = col;
                }
            };
            // The handler is empty, so the TreeView still toggles expansion on double-click when
            // AllowExpandOnDblClick is false, unlike DevExpress, where false stops double-click
            // expanding.
            View.NodeMouseDoubleClick += (s, e) => { if (!OptionsBehavior.AllowExpandOnDblClick) { } };
            View.MouseDown += (s, e) => OnMouseDown(TranslateMouse(e));
            View.MouseUp += (s, e) =>
            {
                OnMouseUp(TranslateMouse(e));
                if (e.Button == MouseButtons.Right && PopupMenuShowing != null)
                {
                    var hi = CalcHitInfo(PointToClient(View.PointToScreen(e.Location)));
                    var a = new PopupMenuShowingEventArgs(new DevExpress.XtraTreeList.Menu.TreeListMenu(this), hi);
                    PopupMenuShowing(this, a);
                    if (a.Allow && a.Menu != null && a.Menu.Items.Count > 0) a.Menu.ShowPopup(View, e.Location);
                }
            };
            View.MouseMove += (s, e) => OnMouseMove(TranslateMouse(e));
            View.MouseClick += (s, e) => OnMouseClick(TranslateMouse(e));
            View.Click += (s, e) => OnClick(e);
            View.DoubleClick += (s, e) => OnDoubleClick(e);
            View.KeyDown += (s, e) => OnKeyDown(e);
            View.KeyUp += (s, e) => OnKeyUp(e);
            View.KeyPress += (s, e) => OnKeyPress(e);
            View.MouseEnter += (s, e) => OnMouseEnter(e);
            View.MouseLeave += (s, e) => OnMouseLeave(e);
            View.Resize += (s, e) => { header.Invalidate(); View.Invalidate(); };
        }
        MouseEventArgs TranslateMouse(MouseEventArgs e) { var p = PointToClient(View.PointToScreen(e.Location)); return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta); }

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListSelection Selection { get; }
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsPrint OptionsPrint { get; } = new TreeListOptionsPrint();
        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListOptionsLayout OptionsLayout { get; } = new TreeListOptionsLayout();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public TreeListAppearanceCollection AppearancePrint { get; } = new TreeListAppearanceCollection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public PersistentRepository ExternalRepository { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public object StateImageList { get; set; }
        public object SelectImageList { get; set; }
        public object MenuManager { get; set; }
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        /// <summary>
        /// Only stored here: nothing draws a preview section under the rows, unlike DevExpress,
        /// where OptionsView.ShowPreview shows this field's text below each node.
        /// </summary>
        public string PreviewFieldName { get; set; }
        public object RootValue { get; set; } = 0;
        public int TreeLevelWidth { get => View.Indent; set => View.Indent = Math.Max(1, value); }
        public int RowHeight { get => View.ItemHeight; set { if (value > 0) View.ItemHeight = value; } }
        public int ColumnPanelRowHeight { get => header.Height; set { if (value > 0) header.Height = value; } }
        public int IndicatorWidth { get; set; }
        public int FixedLineWidth { get; set; }
        public int HorzScrollStep { get; set; }
        public int FooterPanelHeight { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// Both scroll settings are only stored here; the TreeView shows its own scrollbars
        /// regardless, unlike DevExpress.
        /// </summary>
        public DevExpress.XtraTreeList.ScrollVisibility HorzScrollVisibility { get; set; }
        public DevExpress.XtraTreeList.ScrollVisibility VertScrollVisibility { get; set; }
        /// <summary>
        /// Only stored here: setting a filter string hides no nodes, unlike DevExpress, where the
        /// active filter limits the displayed nodes.
        /// </summary>
        public string ActiveFilterString { get; set; } = "";
        public bool ActiveFilterEnabled { get; set; } = true;
        public bool IsLoading { get; private set; }
        public bool IsUnboundMode => dataSource == null;
        public bool IsVirtualMode => dataSource is IVirtualTreeListData;
        /// <summary>
        /// No in-place editor ever opens in this stub, so ActiveEditor is always null and IsEditing
        /// always false. Options such as Editable and AllowEdit have no effect, unlike DevExpress,
        /// where an editable cell activates its editor.
        /// </summary>
        public object ActiveEditor => null;
        public bool IsEditing => false;
        public TreeListColumn FocusedColumn { get => focusedColumn; set { focusedColumn = value; View.Invalidate(); } }
        public int AllNodesCount => AllNodes().Count();
        public int VisibleNodesCount => AllNodes().Count(n => n.View.IsVisible);
        public IList<TreeListColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        public TreeListViewInfo ViewInfo => viewInfo ?? (viewInfo = CreateViewInfo());
        public TreeListPainter Painter => painter ?? (painter = CreatePainter());
        protected virtual TreeListViewInfo CreateViewInfo() => new TreeListViewInfo(this);
        protected virtual TreeListPainter CreatePainter() => new TreeListPainter();

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event NodeEventHandler AfterFocusNode;
        public event BeforeExpandEventHandler BeforeExpand;
        public event NodeEventHandler AfterExpand;
        public event BeforeCollapseEventHandler BeforeCollapse;
        public event NodeEventHandler AfterCollapse;
        public event CheckNodeEventHandler BeforeCheckNode;
        public event NodeEventHandler AfterCheckNode;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event CustomDrawColumnHeaderEventHandler CustomDrawColumnHeader;
        public event FilterNodeEventHandler FilterNode;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event GetCustomSummaryValueEventHandler GetCustomSummaryValue;
        public event GetSelectImageEventHandler GetSelectImage;
        /// <summary>
        /// This stub's own code never raises GetStateImage, and it draws no state images.
        /// </summary>
        public event GetStateImageEventHandler GetStateImage;
        public event CompareNodeValuesEventHandler CompareNodeValues;
        /// <summary>
        /// This stub's own code never raises CalcNodeHeight; every row takes the TreeView's single
        /// ItemHeight. DevExpress raises it per node to size rows.
        /// </summary>
        public event CalcNodeHeightEventHandler CalcNodeHeight;
        public event NodeChangedEventHandler NodeChanged;
        public event EventHandler SelectionChanged;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event EventHandler<EventArgs> ColumnChanged;
        public event EventHandler<VirtualTreeGetChildNodesInfoArgs> VirtualTreeGetChildNodes;
        public event EventHandler<VirtualTreeGetCellValueInfoArgs> VirtualTreeGetCellValue;
        public event EventHandler<VirtualTreeSetCellValueInfoArgs> VirtualTreeSetCellValue;
        public event EventHandler<DevExpress.XtraTreeList.CustomColumnDisplayTextEventArgs> CustomColumnDisplayText;
        public event EventHandler<DevExpress.XtraTreeList.CustomColumnDataEventArgs> CustomUnboundColumnData;
        public event EventHandler DataSourceChanged;
        internal void RaiseSelectionChanged() { SelectionChanged?.Invoke(this, EventArgs.Empty); View.Invalidate(); }
        internal bool RaiseBeforeExpand(TreeListNode n) { if (BeforeExpand == null) return true; var e = new BeforeExpandEventArgs(n); BeforeExpand(this, e); return e.CanExpand; }
        protected virtual void RaiseCalcNodeHeight(TreeListNode node, ref int nodeHeight) { if (CalcNodeHeight != null) { var e = new CalcNodeHeightEventArgs(node, nodeHeight); CalcNodeHeight(this, e); nodeHeight = e.NodeHeight; } }
        protected virtual void OnFilterRowValueChanging(TreeListColumn column, object value) { column.FilterString = Convert.ToString(value); FilterNodes(); }

        public TreeListNode FocusedNode { get => focusedNode; set => SetFocused(value, true); }
        void SetFocused(TreeListNode n, bool moveView)
        {
            if (focusedNode == n) { if (moveView && n != null && View.SelectedNode != n.View) View.SelectedNode = n.View; return; }
            if (BeforeFocusNode != null) { var b = new BeforeFocusNodeEventArgs(focusedNode, n); BeforeFocusNode(this, b); if (!b.CanFocus) { if (focusedNode != null) View.SelectedNode = focusedNode.View; return; } }
            var old = focusedNode;
            focusedNode = n;
            if (moveView) View.SelectedNode = n?.View;
            if (!OptionsSelection.MultiSelect || (ModifierKeys & Keys.Control) == 0) Selection.Set(n);
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, n));
            AfterFocusNode?.Invoke(this, new NodeEventArgs(n));
            View.Invalidate();
        }
        public void SelectNodes(TreeListNode a, TreeListNode b) { var all = AllNodes().ToList(); int i = all.IndexOf(a), j = all.IndexOf(b); for (int k = Math.Min(i, j); k <= Math.Max(i, j) && k >= 0; k++) Selection.Add(all[k]); }
        public void SelectAll() => Selection.SelectAll();
        public void ClearSelection() => Selection.Clear();

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; if (dataSource is IBindingList bl) bl.ListChanged += (s, e) => { if (updating == 0) RefreshDataSource(); }; RefreshDataSource(); DataSourceChanged?.Invoke(this, EventArgs.Empty); }
        }
        public string DataMember { get; set; }
        public void RefreshDataSource()
        {
            if (dataSource == null) return;
            var keep = focusedNode == null ? null : (focusedNode.DataRow ?? focusedNode.Tag);
            View.BeginUpdate();
            try
            {
                Nodes.Clear();
                if (dataSource is IVirtualTreeListData root)
                {
                    if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) { }
                    foreach (var child in VirtualChildren(root)) AddVirtual(child, null);
                }
                else
                {
                    if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumns();
                    var rows = DataHelper.AsList(dataSource).Cast<object>().ToList();
                    var byKey = new Dictionary<object, TreeListNode>();
                    var pending = new List<(object row, TreeListNode node)>();
                    bool hasParent = DataHelper.FieldNames(dataSource).Contains(ParentFieldName);
                    foreach (var r in rows)
                    {
                        var n = new TreeListNode(this, null) { DataRow = r };
                        var k = DataHelper.GetValue(r, KeyFieldName);
                        if (k != null && !(k is DBNull) && !byKey.ContainsKey(k)) byKey[k] = n;
                        pending.Add((r, n));
                    }
                    foreach (var (r, n) in pending)
                    {
                        TreeListNode parent = null;
                        if (hasParent) { var pk = DataHelper.GetValue(r, ParentFieldName); if (pk != null && !(pk is DBNull) && !DataHelper.ValuesEqual(pk, RootValue) && byKey.TryGetValue(pk, out var p) && p != n) parent = p; }
                        (parent?.Nodes ?? Nodes).AddInternal(n);
                    }
                }
            }
            finally { View.EndUpdate(); }
            if (keep != null) { var n = AllNodes().FirstOrDefault(x => Equals(x.DataRow ?? x.Tag, keep)); if (n != null) FocusedNode = n; }
            if (focusedNode == null || !AllNodes().Contains(focusedNode)) { focusedNode = null; if (Nodes.Count > 0) FocusedNode = Nodes[0]; }
            UpdateFooter();
        }
        IEnumerable<object> VirtualChildren(object o)
        {
            if (!(o is IVirtualTreeListData v)) return Enumerable.Empty<object>();
            var info = new VirtualTreeGetChildNodesInfo(o);
            v.VirtualTreeGetChildNodes(info);
            VirtualTreeGetChildNodes?.Invoke(this, new VirtualTreeGetChildNodesInfoArgs(info));
            return info.Children?.Cast<object>() ?? Enumerable.Empty<object>();
        }
        void AddVirtual(object data, TreeListNode parent)
        {
            var n = new TreeListNode(this, parent) { DataRow = data, Tag = data };
            (parent?.Nodes ?? Nodes).AddInternal(n);
            if (VirtualChildren(data).Any()) n.HasChildren = true;
        }
        void LoadVirtualChildren(TreeListNode n) { foreach (var c in VirtualChildren(n.DataRow)) AddVirtual(c, n); }
        public void PopulateColumns()
        {
            int i = 0;
            foreach (var f in DataHelper.FieldNames(dataSource)) { if (f == KeyFieldName || f == ParentFieldName) continue; var c = Columns.AddField(f); c.Caption = f; c.VisibleIndex = i++; }
        }

        internal TreeListColumn ColumnOf(object id)
        {
            if (id is TreeListColumn c) return c;
            if (id is string s) return Columns.ColumnByFieldName(s) ?? Columns.ColumnByName(s);
            if (id is int i) return i >= 0 && i < Columns.Count ? Columns[i] : null;
            return null;
        }
        internal object GetNodeValue(TreeListNode n, TreeListColumn c)
        {
            if (n == null || c == null) return null;
            if (n.values.TryGetValue(c, out var v)) return v;
            if (n.DataRow is IVirtualTreeListData vd)
            {
                var info = new VirtualTreeGetCellValueInfo(n.DataRow, c) { IsNodeExpanded = n.Expanded };
                vd.VirtualTreeGetCellValue(info);
                VirtualTreeGetCellValue?.Invoke(this, new VirtualTreeGetCellValueInfoArgs(info));
                return info.CellData;
            }
            if (n.DataRow != null && c.UnboundType == DevExpress.XtraTreeList.Data.UnboundColumnType.Bound) return DataHelper.GetValue(n.DataRow, c.FieldName);
            if (CustomUnboundColumnData != null) { var e = new DevExpress.XtraTreeList.CustomColumnDataEventArgs(c, n, null, true); CustomUnboundColumnData(this, e); return e.Value; }
            return null;
        }
        internal void SetNodeValue(TreeListNode n, TreeListColumn c, object value)
        {
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(c, n, value));
            if (n.DataRow is IVirtualTreeListData vd)
            {
                var info = new VirtualTreeSetCellValueInfo(n.DataRow, c, GetNodeValue(n, c), value);
                vd.VirtualTreeSetCellValue(info);
                VirtualTreeSetCellValue?.Invoke(this, new VirtualTreeSetCellValueInfoArgs(info));
            }
            else if (n.DataRow != null && c.UnboundType == DevExpress.XtraTreeList.Data.UnboundColumnType.Bound && DataHelper.SetValue(n.DataRow, c.FieldName, value)) { }
            else n.values[c] = value;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(c, n, value));
            View.Invalidate(n.View.Bounds.IsEmpty ? View.ClientRectangle : new Rectangle(0, n.View.Bounds.Y, View.Width, n.View.Bounds.Height));
            UpdateFooter();
        }
        internal string GetDisplayText(TreeListNode n, TreeListColumn c)
        {
            if (c == null) return "";
            var v = GetNodeValue(n, c);
            string t;
            if (c.ColumnEdit != null && !(c.ColumnEdit.GetType() == typeof(RepositoryItemTextEdit))) t = c.ColumnEdit.GetDisplayText(v);
            else if (v == null || v is DBNull) t = "";
            else if (c.Format.FormatType != FormatType.None || !string.IsNullOrEmpty(c.Format.FormatString)) t = c.Format.GetDisplayText(v);
            else t = Convert.ToString(v);
            if (CustomColumnDisplayText != null) { var e = new DevExpress.XtraTreeList.CustomColumnDisplayTextEventArgs(n, c, v, t); CustomColumnDisplayText(this, e); t = e.DisplayText; }
            return t;
        }

        /// <summary>Adds a node with one value per column (object[] or DataRow), under parent or at the root.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);
        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, parentNodeId < 0 ? null : FindNodeByID(parentNodeId), null);
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var n = new TreeListNode(this, parentNode) { Tag = tag };
            if (nodeData is object[] arr) { for (int i = 0; i < arr.Length && i < Columns.Count; i++) n.values[Columns[i]] = arr[i]; }
            else if (nodeData is DataRow dr) { foreach (var c in Columns) if (dr.Table.Columns.Contains(c.FieldName)) n.values[c] = dr[c.FieldName]; }
            else if (nodeData != null) { foreach (var c in Columns) { var v = DataHelper.GetValue(nodeData, c.FieldName); if (v != null) n.values[c] = v; } }
            (parentNode?.Nodes ?? Nodes).AddInternal(n);
            return n;
        }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, CheckState state, int imageIndex, int selectImageIndex, int stateImageIndex, object tag)
        { var n = AppendNode(nodeData, parentNode, tag); n.CheckState = state; n.ImageIndex = imageIndex; n.SelectImageIndex = selectImageIndex; n.StateImageIndex = stateImageIndex; return n; }
        public void DeleteNode(TreeListNode n) => n?.Owner?.Remove(n);
        public void ClearNodes() { Nodes.Clear(); focusedNode = null; }
        public void MoveNode(TreeListNode n, TreeListNode newParent) { n.Owner?.Remove(n); (newParent?.Nodes ?? Nodes).AddInternal(n); }
        /// <summary>
        /// modifySource is ignored. The move changes only the tree, never the bound row's parent
        /// field, unlike DevExpress, where true also writes the new parent key into the data
        /// source.
        /// </summary>
        public void MoveNode(TreeListNode n, TreeListNode newParent, bool modifySource) => MoveNode(n, newParent);
        internal void OnNodeAdded(TreeListNode n) { NodeChanged?.Invoke(this, new NodeChangedEventArgs(n, NodeChangeTypeEnum.Add)); }
        internal void OnNodeRemoved(TreeListNode n) { if (focusedNode == n || (focusedNode != null && focusedNode.HasAsParent(n))) focusedNode = null; Selection.Remove(n); NodeChanged?.Invoke(this, new NodeChangedEventArgs(n, NodeChangeTypeEnum.Remove)); }
        internal IEnumerable<TreeListNode> AllNodes() { foreach (var n in Nodes) { yield return n; foreach (var d in Descendants(n)) yield return d; } }
        static IEnumerable<TreeListNode> Descendants(TreeListNode n) { foreach (var c in n.Nodes) { yield return c; foreach (var d in Descendants(c)) yield return d; } }
        public TreeListNode FindNodeByID(int id) => AllNodes().FirstOrDefault(n => n.Id == id);
        public TreeListNode FindNodeByKeyID(object key) => AllNodes().FirstOrDefault(n => DataHelper.ValuesEqual(DataHelper.GetValue(n.DataRow, KeyFieldName), key));
        public TreeListNode FindNodeByFieldValue(string field, object value) => AllNodes().FirstOrDefault(n => DataHelper.ValuesEqual(GetNodeValue(n, Columns.ColumnByFieldName(field)) ?? DataHelper.GetValue(n.DataRow, field), value));
        public List<TreeListNode> GetNodeList() => AllNodes().ToList();
        public object GetRow(int nodeId) => FindNodeByID(nodeId)?.DataRow;
        public TreeListNode GetNodeByVisibleIndex(int index) { int i = 0; for (var t = View.Nodes.Count > 0 ? View.Nodes[0] : null; t != null; t = t.NextVisibleNode) { if (i++ == index) return t.Tag as TreeListNode; } return null; }
        public int GetVisibleIndexByNode(TreeListNode n) { int i = 0; for (var t = View.Nodes.Count > 0 ? View.Nodes[0] : null; t != null; t = t.NextVisibleNode) { if (t == n.View) return i; i++; } return -1; }
        public void NodesIterator_DoOperation(DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation op) { foreach (var n in AllNodes().ToList()) op.Execute(n); }
        public TreeListNodesIterator NodesIterator => new TreeListNodesIterator(this);
        public void ExpandAll() { View.BeginUpdate(); foreach (var n in Nodes) n.ExpandAll(); View.EndUpdate(); }
        public void CollapseAll() { View.CollapseAll(); }
        public void MoveFirst() => FocusedNode = Nodes.FirstNode;
        public void MoveLast() => FocusedNode = GetNodeByVisibleIndex(VisibleNodesCount - 1);
        public void MoveNext() { var n = focusedNode?.NextVisibleNode; if (n != null) FocusedNode = n; }
        public void MovePrev() { var n = focusedNode?.PrevVisibleNode; if (n != null) FocusedNode = n; }
        public void MakeNodeVisible(TreeListNode n) => n?.View.EnsureVisible();
        public object GetFocusedDisplayText() => GetDisplayText(focusedNode, focusedColumn);
        public object GetFocusedRowCellValue(object col) => GetNodeValue(focusedNode, ColumnOf(col));
        public void SetFocusedRowCellValue(object col, object value) { if (focusedNode != null) focusedNode.SetValue(col, value); }
        public object GetRowCellValue(TreeListNode n, object col) => GetNodeValue(n, ColumnOf(col));
        public void SetRowCellValue(TreeListNode n, object col, object value) => n?.SetValue(col, value);
        public string GetRowCellDisplayText(TreeListNode n, object col) => GetDisplayText(n, ColumnOf(col));
        /// <summary>
        /// Raises ShowingEditor and, unless that is cancelled, ShownEditor, but opens no editor,
        /// unlike DevExpress, which activates the focused cell's in-place editor.
        /// </summary>
        public void ShowEditor() { if (ShowingEditor != null) { var e = new CancelEventArgs(); ShowingEditor(this, e); if (e.Cancel) return; } ShownEditor?.Invoke(this, EventArgs.Empty); }
        public void HideEditor() => HiddenEditor?.Invoke(this, EventArgs.Empty);
        /// <summary>
        /// CloseEditor, PostEditor, both BestFitColumns overloads and ForceInitialize do nothing in
        /// this stub. In DevExpress, BestFitColumns resizes the columns to their content.
        /// </summary>
        public void CloseEditor() { }
        public void PostEditor() { }
        public void BestFitColumns() { }
        public void BestFitColumns(bool visibleOnly) { }
        public void ForceInitialize() { }
        /// <summary>
        /// Only raises FilterNode for each node and repaints. Nothing reads Handled or Node.Visible
        /// afterwards, so no row is hidden, unlike DevExpress, where filtered-out nodes disappear.
        /// </summary>
        public void FilterNodes() { foreach (var n in AllNodes()) { var e = new FilterNodeEventArgs(n); FilterNode?.Invoke(this, e); } View.Invalidate(); }
        public void RefreshNode(TreeListNode n) => View.Invalidate();
        public void LayoutChanged() { if (updating > 0) return; header.Invalidate(); View.Invalidate(); UpdateFooter(); }
        public void BeginUpdate() { updating++; View.BeginUpdate(); }
        public void EndUpdate() { if (updating > 0) updating--; View.EndUpdate(); LayoutChanged(); }
        public void BeginSort() => BeginUpdate();
        public void EndSort() { EndUpdate(); SortNodes(); }
        public void BeginInit() { IsLoading = true; updating++; }
        public void EndInit() { IsLoading = false; if (updating > 0) updating--; LayoutChanged(); }
        public void ClearSorting() { foreach (var c in Columns) c.SortOrder = SortOrder.None; }
        public void ClearColumnsFilter() { foreach (var c in Columns) c.FilterString = null; }
        public void CheckAll() { foreach (var n in AllNodes()) n.Checked = true; View.Invalidate(); }
        public void ShowPrintPreview() { using (var d = new PrintPreviewDialog { Document = CreatePrintDocument() }) d.ShowDialog(); }
        public void Print() => CreatePrintDocument().Print();
        /// <summary>
        /// Both Excel exports write the same semicolon-separated UTF-8 text as ExportToCsv, not an
        /// Excel workbook as DevExpress does.
        /// </summary>
        public void ExportToXls(string path) => ExportToCsv(path);
        public void ExportToXlsx(string path) => ExportToCsv(path);
        /// <summary>
        /// Produces only the text PDF of the printed lines (one line per node, columns joined by "
        /// | "), not the tree's drawn layout as DevExpress exports it.
        /// </summary>
        public void ExportToPdf(string path) => DevExpress.XtraPrinting.TextPrintDocument.SaveText(path, CreatePrintDocument());
        public void ExportToCsv(string path)
        {
            var cols = VisibleColumns;
            var lines = new List<string> { string.Join(";", cols.Select(c => c.Caption)) };
            foreach (var n in AllNodes()) lines.Add(new string(' ', n.Level * 2) + string.Join(";", cols.Select(c => GetDisplayText(n, c))));
            System.IO.File.WriteAllLines(path, lines, System.Text.Encoding.UTF8);
        }
        /// <summary>
        /// OptionsPrint and OptionsColumn.Printable are never read here. Every node, collapsed or
        /// not, becomes one text line of the visible columns, indented two spaces per level.
        /// DevExpress instead draws the tree's cells as laid out by those options.
        /// </summary>
        System.Drawing.Printing.PrintDocument CreatePrintDocument()
        {
            var cols = VisibleColumns;
            var lines = new List<string> { string.Join(" | ", cols.Select(c => c.Caption)) };
            foreach (var n in AllNodes()) lines.Add(new string(' ', n.Level * 2) + string.Join(" | ", cols.Select(c => GetDisplayText(n, c))));
            return DevExpress.XtraPrinting.TextPrintDocument.Create(Caption, lines);
        }
        public TreeListHitInfo CalcHitInfo(Point p)
        {
            var hi = new TreeListHitInfo { MousePoint = p };
            if (header.Visible && header.Bounds.Contains(p)) { hi.HitInfoType = HitInfoType.Column; hi.Column = ColumnAtX(p.X); return hi; }
            var vp = View.PointToClient(PointToScreen(p));
            var t = View.GetNodeAt(vp);
            if (t?.Tag is TreeListNode n && vp.Y >= t.Bounds.Top && vp.Y < t.Bounds.Bottom)
            {
                hi.Node = n;
                int indent = (n.Level + (OptionsView.ShowRoot ? 1 : 0)) * View.Indent;
                if (vp.X < indent - 16) hi.HitInfoType = HitInfoType.RowIndent;
                else if (vp.X < indent) hi.HitInfoType = HitInfoType.Button;
                else if (StateImageList != null && vp.X < indent + 16) hi.HitInfoType = HitInfoType.StateImage;
                else if (SelectImageList != null && vp.X < indent + 32) hi.HitInfoType = HitInfoType.SelectImage;
                else { hi.HitInfoType = HitInfoType.Cell; hi.Column = ColumnAtX(vp.X); }
                hi.Bounds = new Rectangle(0, t.Bounds.Y, View.Width, t.Bounds.Height);
            }
            else hi.HitInfoType = HitInfoType.Empty;
            return hi;
        }
        public TreeListHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        // ---- layout & painting ----
        internal int ColumnWidth(TreeListColumn c)
        {
            var vis = VisibleColumns;
            if (!OptionsView.AutoWidth || vis.Count == 0) return Math.Max(c.MinWidth, c.Width);
            int fixedW = vis.Where(x => x.OptionsColumn.FixedWidth).Sum(x => x.Width);
            int total = vis.Where(x => !x.OptionsColumn.FixedWidth).Sum(x => Math.Max(1, x.Width));
            if (c.OptionsColumn.FixedWidth || total == 0) return c.Width;
            return Math.Max(c.MinWidth, (View.ClientSize.Width - fixedW) * Math.Max(1, c.Width) / total);
        }
        TreeListColumn ColumnAtX(int x) { int cx = 0; foreach (var c in VisibleColumns) { cx += ColumnWidth(c); if (x < cx) return c; } return null; }
        void PaintHeader(object s, PaintEventArgs e)
        {
            header.Visible = OptionsView.ShowColumns;
            using (var cache = new GraphicsCache(e.Graphics))
            {
                int x = 0;
                foreach (var c in VisibleColumns)
                {
                    var w = ColumnWidth(c);
                    var r = new Rectangle(x, 0, w, header.Height);
                    var de = new CustomDrawColumnHeaderEventArgs(cache, r, c, c.Caption);
                    de.Appearance.Assign(Appearance.HeaderPanel); de.Appearance.Combine(c.AppearanceHeader);
                    CustomDrawColumnHeader?.Invoke(this, de);
                    if (!de.Handled)
                    {
                        ControlPaint.DrawButton(e.Graphics, r, ButtonState.Normal);
                        var txt = de.Caption + (c.SortOrder == SortOrder.Ascending ? " ▲" : c.SortOrder == SortOrder.Descending ? " ▼" : "");
                        using (var b = new SolidBrush(de.Appearance.Options.UseForeColor ? de.Appearance.ForeColor : SystemColors.ControlText))
                            e.Graphics.DrawString(txt, de.Appearance.Options.UseFont ? de.Appearance.Font : Font, b, new Rectangle(r.X + 3, r.Y, r.Width - 6, r.Height), new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap });
                    }
                    x += w;
                }
            }
        }
        void DrawNode(object s, DrawTreeNodeEventArgs e)
        {
            if (!(e.Node.Tag is TreeListNode n) || e.Bounds.Height <= 0) return;
            var g = e.Graphics;
            var rowBounds = new Rectangle(0, e.Bounds.Y, View.ClientSize.Width, e.Bounds.Height);
            int indent = (n.Level + (OptionsView.ShowRoot ? 1 : 0)) * View.Indent;
            using (var cache = new GraphicsCache(g))
            {
                ViewInfo.GInfo.Graphics = g; ViewInfo.GInfo.Cache = cache;
                var ri = ViewInfo.Build(n, rowBounds, indent + (OptionsView.ShowCheckBoxes ? 16 : 0));
                ri.Cache = cache;
                bool focused = focusedNode == n, sel = n.Selected;
                if (OptionsView.EnableAppearanceOddRow && ri.VisibleIndex % 2 == 1) ri.Appearance.Combine(Appearance.OddRow);
                if (OptionsView.EnableAppearanceEvenRow && ri.VisibleIndex % 2 == 0) ri.Appearance.Combine(Appearance.EvenRow);
                if (ri.Appearance.BackColor.IsEmpty) ri.Appearance.BackColor = View.BackColor;
                Painter.Fill(ri);
                if ((focused || sel) && OptionsSelection.EnableAppearanceFocusedRow)
                {
                    var fa = focused ? Appearance.FocusedRow : Appearance.SelectedRow;
                    var c = fa.Options.UseBackColor ? fa.BackColor : Color.FromArgb(80, SystemColors.Highlight);
                    using (var b = new SolidBrush(c)) g.FillRectangle(b, ri.DataBounds);
                }
                // tree button and check box
                if (n.HasChildren && OptionsView.ShowButtons)
                {
                    var br = new Rectangle(indent - View.Indent + (View.Indent - 9) / 2, rowBounds.Y + (rowBounds.Height - 9) / 2, 9, 9);
                    g.FillRectangle(Brushes.White, br); g.DrawRectangle(Pens.Gray, br);
                    g.DrawLine(Pens.Black, br.X + 2, br.Y + 4, br.Right - 2, br.Y + 4);
                    if (!e.Node.IsExpanded) g.DrawLine(Pens.Black, br.X + 4, br.Y + 2, br.X + 4, br.Bottom - 2);
                }
                // The check box is only drawn: View.CheckBoxes is never set, so a click does not
                // change the state or raise BeforeCheckNode, unlike DevExpress, where clicking the
                // box toggles the node.
                if (OptionsView.ShowCheckBoxes) ControlPaint.DrawCheckBox(g, new Rectangle(indent + 1, rowBounds.Y + (rowBounds.Height - 13) / 2, 13, 13), n.CheckState == CheckState.Checked ? ButtonState.Checked : n.CheckState == CheckState.Indeterminate ? ButtonState.Checked | ButtonState.Inactive : ButtonState.Normal);
                // Raised for each drawn row, but the NodeImageIndex a handler sets is never read
                // and no image is drawn, unlike DevExpress, where it picks the node's select
                // image.
                GetSelectImage?.Invoke(this, new GetSelectImageEventArgs(n, focused));
                foreach (var ci in ri.Cells)
                {
                    var a = new AppearanceObject();
                    a.Assign(ri.Appearance);
                    a.Options.UseBackColor = false;
                    a.Combine(ci.Column.AppearanceCell);
                    if ((ci.State & TreeNodeCellState.FocusedCell) != 0 && OptionsSelection.EnableAppearanceFocusedCell && Appearance.FocusedCell.Options.UseBackColor) a.Combine(Appearance.FocusedCell);
                    NodeCellStyle?.Invoke(this, new GetCustomNodeCellStyleEventArgs(ci.Column, n, a));
                    ci.PaintAppearance.Assign(a);
                    ci.EditorViewInfo.PaintAppearance.Assign(a);
                    var cb = ci.EditorViewInfo.Bounds.IsEmpty ? ci.Bounds : ci.EditorViewInfo.Bounds;
                    var de = new CustomDrawNodeCellEventArgs(cache, cb, a, n, ci.Column, ci.CellValue, ci.CellText, ci);
                    CustomDrawNodeCell?.Invoke(this, de);
                    if (de.Handled) continue;
                    if (a.Options.UseBackColor) a.DrawBackground(cache, cb);
                    if (ci.Column.ColumnEdit is RepositoryItemCheckEdit ce)
                    {
                        var on = DataHelper.ValuesEqual(ci.CellValue, ce.ValueChecked) || (ci.CellValue is bool bv && bv);
                        ControlPaint.DrawCheckBox(g, new Rectangle(cb.X + (cb.Width - 13) / 2, cb.Y + (cb.Height - 13) / 2, 13, 13), on ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                        continue;
                    }
                    var sf = a.GetStringFormat(); sf.Trimming = StringTrimming.EllipsisCharacter;
                    if (a.TextOptions.HAlignment == HorzAlignment.Default && (ci.CellValue is decimal || ci.CellValue is int || ci.CellValue is double)) sf.Alignment = StringAlignment.Far;
                    using (var b = new SolidBrush(a.Options.UseForeColor && !a.ForeColor.IsEmpty ? a.ForeColor : View.ForeColor))
                        g.DrawString(de.CellText ?? "", a.Options.UseFont ? a.Font : View.Font, b, new Rectangle(cb.X + 2, cb.Y, Math.Max(0, cb.Width - 4), cb.Height), sf);
                }
                Painter.Lines(ri);
                if (focused && OptionsView.ShowFocusedFrame && View.Focused) ControlPaint.DrawFocusRectangle(g, ri.DataBounds);
            }
        }
        /// <summary>
        /// Only the first column with a sort order is used and SortIndex is ignored, unlike
        /// DevExpress, which sorts by several columns in SortIndex order.
        /// </summary>
        void SortNodes()
        {
            var c = Columns.FirstOrDefault(x => x.SortOrder != SortOrder.None);
            if (c == null) return;
            Comparison<TreeListNode> cmp = (a, b) =>
            {
                var va = GetNodeValue(a, c); var vb = GetNodeValue(b, c);
                int r;
                if (CompareNodeValues != null) { var e = new CompareNodeValuesEventArgs(a, b, va, vb, c, c.SortOrder); CompareNodeValues(this, e); r = e.Result; }
                else r = DevExpress.XtraGrid.Views.Base.ColumnView.CompareValues(va, vb);
                return c.SortOrder == SortOrder.Descending ? -r : r;
            };
            View.BeginUpdate();
            try { SortAll(Nodes, cmp); } finally { View.EndUpdate(); }
            header.Invalidate();
        }
        static void SortAll(TreeListNodes ns, Comparison<TreeListNode> cmp) { ns.Sort(cmp); foreach (var n in ns) SortAll(n.Nodes, cmp); }
        void UpdateFooter()
        {
            // Summaries appear as one right-aligned text label below the tree, "Caption: value"
            // per column. DevExpress draws each summary in a footer cell under its column.
            if (!OptionsView.ShowSummaryFooter) { footer.Visible = false; return; }
            var parts = new List<string>();
            foreach (var c in Columns.Where(x => x.SummaryFooter != SummaryItemType.None))
            {
                var vals = (c.AllNodesSummary ? AllNodes() : Nodes).Select(n => GetNodeValue(n, c)).Where(v => v != null && !(v is DBNull)).ToList();
                object res = null;
                switch (c.SummaryFooter)
                {
                    case SummaryItemType.Count: res = vals.Count; break;
                    case SummaryItemType.Sum: res = vals.Sum(v => { try { return Convert.ToDecimal(v); } catch (Exception) { return 0m; } }); break;
                    case SummaryItemType.Average: res = vals.Count == 0 ? 0m : vals.Average(v => { try { return Convert.ToDecimal(v); } catch (Exception) { return 0m; } }); break;
                    case SummaryItemType.Min: res = vals.OrderBy(v => v, Comparer<object>.Create(DevExpress.XtraGrid.Views.Base.ColumnView.CompareValues)).FirstOrDefault(); break;
                    case SummaryItemType.Max: res = vals.OrderBy(v => v, Comparer<object>.Create(DevExpress.XtraGrid.Views.Base.ColumnView.CompareValues)).LastOrDefault(); break;
                    case SummaryItemType.Custom: var e = new GetCustomSummaryValueEventArgs(Nodes, c, true); GetCustomSummaryValue?.Invoke(this, e); res = e.CustomValue; break;
                }
                string t;
                try { t = string.IsNullOrEmpty(c.SummaryFooterStrFormat) ? Convert.ToString(res) : string.Format(c.SummaryFooterStrFormat, res); } catch (FormatException) { t = Convert.ToString(res); }
                parts.Add(c.Caption + ": " + t);
            }
            footer.Text = string.Join("   ", parts);
            footer.Visible = parts.Count > 0;
        }
        public int TopVisibleNodeIndex
        {
            get => View.TopNode?.Tag is TreeListNode n ? GetVisibleIndexByNode(n) : 0;
            set { var n = GetNodeByVisibleIndex(Math.Max(0, value)); if (n != null) View.TopNode = n.View; }
        }
        public LineStyle TreeLineStyle { get => OptionsView.TreeLineStyle; set => OptionsView.TreeLineStyle = value; }
        /// <summary>
        /// Only sets AlwaysVisible; this stub draws no find panel and does no searching, unlike
        /// DevExpress.
        /// </summary>
        public void ShowFindPanel() { OptionsFind.AlwaysVisible = true; }
        public void ExportToHtml(string path)
        {
            var cols = VisibleColumns;
            var sb = new System.Text.StringBuilder("<html><body><table border=1><tr>");
            foreach (var c in cols) sb.Append("<th>").Append(System.Net.WebUtility.HtmlEncode(c.Caption)).Append("</th>");
            sb.Append("</tr>");
            foreach (var n in AllNodes()) { sb.Append("<tr>"); bool first = true; foreach (var c in cols) { sb.Append("<td>").Append(first ? new string('-', n.Level * 2) : "").Append(System.Net.WebUtility.HtmlEncode(GetDisplayText(n, c))).Append("</td>"); first = false; } sb.Append("</tr>"); }
            System.IO.File.WriteAllText(path, sb.Append("</table></body></html>").ToString(), System.Text.Encoding.UTF8);
        }
        public void ExportToRtf(string path)
        {
            var sb = new System.Text.StringBuilder(@"{\rtf1\ansi ");
            foreach (var n in AllNodes()) sb.Append(new string(' ', n.Level * 2)).Append(string.Join(" | ", VisibleColumns.Select(c => RtfEsc(GetDisplayText(n, c))))).Append(@"\par ");
            System.IO.File.WriteAllText(path, sb.Append("}").ToString());
        }
        static string RtfEsc(string s) => string.Concat((s ?? "").Select(ch => ch == '\\' || ch == '{' || ch == '}' ? "\\" + ch : ch > 127 ? "\\u" + (int)ch + "?" : ch.ToString()));
        public new void Refresh() { base.Refresh(); View.Invalidate(); header.Invalidate(); }
    }
    public enum ScrollVisibility { Never, Always, Auto }
    public class TreeListNodesIterator
    {
        readonly TreeList t;
        internal TreeListNodesIterator(TreeList t) { this.t = t; }
        public void DoOperation(DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation op) => t.NodesIterator_DoOperation(op);
        public void DoOperation(Action<TreeListNode> op) { foreach (var n in t.GetNodeList()) op(n); }
    }
    public class VirtualTreeGetChildNodesInfoArgs : EventArgs { public VirtualTreeGetChildNodesInfoArgs(VirtualTreeGetChildNodesInfo i) { Info = i; } public VirtualTreeGetChildNodesInfo Info { get; } }
    public class VirtualTreeGetCellValueInfoArgs : EventArgs { public VirtualTreeGetCellValueInfoArgs(VirtualTreeGetCellValueInfo i) { Info = i; } public VirtualTreeGetCellValueInfo Info { get; } }
    public class VirtualTreeSetCellValueInfoArgs : EventArgs { public VirtualTreeSetCellValueInfoArgs(VirtualTreeSetCellValueInfo i) { Info = i; } public VirtualTreeSetCellValueInfo Info { get; } }
    public class CustomColumnDisplayTextEventArgs : EventArgs { public CustomColumnDisplayTextEventArgs(TreeListNode n, TreeListColumn c, object v, string t) { Node = n; Column = c; Value = v; DisplayText = t; } public TreeListNode Node { get; } public TreeListColumn Column { get; } public object Value { get; } public string DisplayText { get; set; } }
    public class CustomColumnDataEventArgs : EventArgs { public CustomColumnDataEventArgs(TreeListColumn c, TreeListNode n, object v, bool isGet) { Column = c; Node = n; Value = v; IsGetData = isGet; } public TreeListColumn Column { get; } public TreeListNode Node { get; } public object Value { get; set; } public bool IsGetData { get; } public bool IsSetData => !IsGetData; public object Row => Node?.DataRow; }
}

namespace DevExpress.XtraTreeList.Menu
{
    public class TreeListMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
        public TreeListMenu(TreeList t) { TreeList = t; }
        public TreeList TreeList { get; }
    }
}
