// Stand-in for the DevExpress WinForms suite: DevExpress.XtraGrid.Views.Grid (GridView, its events and hit
// info), banded/layout/card views, the grid lookup editors, and the DataGridView rendering of a GridControl.
// Only the members this project calls. Not the vendor's code.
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
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Imitates the DevExpress grid view API on top of a WinForms DataGridView. GridControl builds
    /// text, check box and image columns from the bound view's visible columns and runs the grid in
    /// virtual mode, so each cell value is pulled from the view when it is needed. It turns
    /// DataGridView clicks, edits, sorting and painting into GridView events. GridHitInfo maps a
    /// point to a DataGridView hit test, and the lookup editor classes only create a GridView for
    /// their popup.
    /// </summary>
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum GridMenuType { User, Summary, Column, Group, Row, AutoFilter }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle, GridHitInfo hitInfo) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; HitInfo = hitInfo; }
        public int RowHandle { get; }
        public GridHitInfo HitInfo { get; internal set; }
        public bool Handled { get; set; }
        public Point Location => new Point(X, Y);
    }
    public class RowCellClickEventArgs : RowClickEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue) : base(e, rowHandle, null) { Column = column; CellValue = cellValue; }
        public GridColumn Column { get; }
        public object CellValue { get; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance, object cellValue) { RowHandle = rowHandle; Column = column; Appearance = appearance; CellValue = cellValue; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
        public object CellValue { get; }
        public GridRowCellState State { get; internal set; }
        public string DisplayText { get; set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    [Flags] public enum GridRowCellState { Default = 0, Focused = 1, Selected = 2, Dirty = 4, FocusedCell = 8, GridFocused = 16, Even = 32, Odd = 64, FocusedAndGridFocused = 17 }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public GridRowCellState State { get; internal set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item) { RowHandle = rowHandle; Column = column; RepositoryItem = item; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
        public object CellValue { get; internal set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu() { }
        public GridViewMenu(GridView view) { View = view; }
        public GridView View { get; }
    }
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType type, GridViewMenu menu, GridHitInfo hitInfo) { MenuType = type; Menu = menu; HitInfo = hitInfo; }
        public GridMenuType MenuType { get; }
        public GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; }
        public Point Point => HitInfo?.HitPoint ?? Point.Empty;
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class CalcRowHeightEventArgs : EventArgs { public CalcRowHeightEventArgs(int rowHandle, int height) { RowHandle = rowHandle; RowHeight = height; } public int RowHandle { get; } public int RowHeight { get; set; } }
    public delegate void RowHeightEventHandler(object sender, CalcRowHeightEventArgs e);
    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, int rowHandle) { Cache = cache; Bounds = bounds; RowHandle = rowHandle; Info = new IndicatorObjectInfoArgs(); }
        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
        public IndicatorObjectInfoArgs Info { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public class IndicatorObjectInfoArgs { public string DisplayText { get; set; } public int ImageIndex { get; set; } = -1; public bool IsRowIndicator { get; set; } = true; }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
    public class ColumnHeaderCustomDrawEventArgs : EventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, GridColumn column, Rectangle bounds) { Cache = cache; Column = column; Bounds = bounds; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public GridColumn Column { get; }
        public Rectangle Bounds { get; }
        public bool Handled { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);


    /// <summary>Table view: rows and columns, raising the row and cell events from the DataGridView.</summary>
    public class GridView : ColumnView
    {
        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }
        public event RowCellClickEventHandler RowCellClick;
        public event RowClickEventHandler RowClick;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowHeightEventHandler CalcRowHeight;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event RowCellCustomDrawEventHandler CustomDrawFooterCell;
        public event RowObjectEventHandler RowDeleted;
        internal bool HasRowCellStyle => RowCellStyle != null;
        internal bool HasRowStyle => RowStyle != null;
        internal void RaiseRowCellStyle(RowCellStyleEventArgs e) => RowCellStyle?.Invoke(this, e);
        internal void RaiseRowStyle(RowStyleEventArgs e) => RowStyle?.Invoke(this, e);
        internal void RaiseRowCellClick(RowCellClickEventArgs e) => RowCellClick?.Invoke(this, e);
        internal void RaiseRowClick(RowClickEventArgs e) => RowClick?.Invoke(this, e);
        internal RepositoryItem RaiseCustomRowCellEdit(int row, GridColumn c, RepositoryItem item, bool forEditing)
        {
            var e = new CustomRowCellEditEventArgs(row, c, item);
            CustomRowCellEdit?.Invoke(this, e);
            if (forEditing) CustomRowCellEditForEditing?.Invoke(this, e);
            return e.RepositoryItem;
        }
        internal bool RaisePopupMenuShowing(GridHitInfo hi)
        {
            if (PopupMenuShowing == null) return false;
            // In this stub the menu type is only ever Column, Row, Summary or User, while
            // DevExpress also reports Group and AutoFilter menus.
            var type = hi.InColumn ? GridMenuType.Column : hi.InRow ? GridMenuType.Row : hi.HitTest == GridHitTest.Footer ? GridMenuType.Summary : GridMenuType.User;
            var e = new PopupMenuShowingEventArgs(type, new GridViewMenu(this), hi);
            PopupMenuShowing(this, e);
            if (e.Allow && e.Menu != null && e.Menu.Items.Count > 0) e.Menu.ShowPopup(GridControl.Grid, hi.HitPoint);
            return true;
        }
        internal void RaiseCustomDrawColumnHeader(ColumnHeaderCustomDrawEventArgs e) => CustomDrawColumnHeader?.Invoke(this, e);
        internal bool HasCustomDrawColumnHeader => CustomDrawColumnHeader != null;
        public object ViewInfo => new GridViewInfo(this);
        public GridHitInfo CalcHitInfo(Point p) => GridHitInfo.Calc(this, p);
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));
        public int LeftCoord { get => GridControl?.Grid.HorizontalScrollingOffset ?? 0; set { if (GridControl != null) try { GridControl.Grid.HorizontalScrollingOffset = Math.Max(0, value); } catch (ArgumentOutOfRangeException) { } } }
        public event EventHandler EndSorting;
        public event EventHandler ColumnPositionChanged;
        public event EventHandler ColumnChanged;
        internal void RaiseEndSorting() => EndSorting?.Invoke(this, EventArgs.Empty);
        internal void RaiseColumnPositionChanged(GridColumn c) => ColumnPositionChanged?.Invoke(c, EventArgs.Empty);
        internal void RaiseColumnChanged() => ColumnChanged?.Invoke(this, EventArgs.Empty);
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Row, RowCell, RowIndicator, Column, ColumnButton, ColumnPanel, ColumnEdge, ColumnFilterButton, GroupPanel, GroupPanelColumn, Footer, RowFooter, RowGroupButton, RowPreview, EmptyRow, VScrollBar, HScrollBar, FilterPanel, CustomizationForm, MasterTabPageHeader, FixedLeftDiv, FixedRightDiv, RowEdge, RowDetail, RowGroupCheckSelector }

    /// <summary>What lies under a point of the grid.</summary>
    public class GridHitInfo
    {
        public Point HitPoint { get; internal set; }
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public GridView View { get; internal set; }
        public bool InRow => HitTest == GridHitTest.RowCell || HitTest == GridHitTest.Row || HitTest == GridHitTest.RowIndicator;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InColumn => HitTest == GridHitTest.Column;
        public bool InColumnPanel => HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel;
        public bool InDataRow => InRow && RowHandle >= 0;
        /// <summary>
        /// Group rows, the group panel and the filter panel are never reported in this stub, while
        /// DevExpress GridHitInfo reports them when the point lies over one. Row handles here are
        /// plain DataGridView row indices, so the negative handles that DevExpress gives group rows
        /// never occur.
        /// </summary>
        public bool InGroupRow => false;
        public bool InGroupPanel => false;
        public bool InFilterPanel => false;
        public bool InFooter => HitTest == GridHitTest.Footer;
        public bool IsValid => HitTest != GridHitTest.None;
        internal static GridHitInfo Calc(GridView view, Point p)
        {
            var hi = new GridHitInfo { HitPoint = p, View = view };
            var g = view.GridControl?.Grid;
            if (g == null) return hi;
            var gp = p;
            if (view.GridControl != null) gp = g.PointToClient(view.GridControl.PointToScreen(p));
            var h = g.HitTest(gp.X, gp.Y);
            switch (h.Type)
            {
                case DataGridViewHitTestType.Cell:
                    hi.HitTest = GridHitTest.RowCell; hi.RowHandle = h.RowIndex; hi.Column = g.Columns[h.ColumnIndex].Tag as GridColumn; break;
                case DataGridViewHitTestType.RowHeader:
                    hi.HitTest = GridHitTest.RowIndicator; hi.RowHandle = h.RowIndex; break;
                case DataGridViewHitTestType.ColumnHeader:
                    hi.HitTest = GridHitTest.Column; hi.Column = g.Columns[h.ColumnIndex].Tag as GridColumn; break;
                case DataGridViewHitTestType.HorizontalScrollBar: hi.HitTest = GridHitTest.HScrollBar; break;
                case DataGridViewHitTestType.VerticalScrollBar: hi.HitTest = GridHitTest.VScrollBar; break;
                // Every other area becomes Footer or EmptyRow in this stub, so the group panel,
                // filter panel and column-edge hits that DevExpress tells apart are never
                // produced.
                default: hi.HitTest = view.GridControl.Footer.Visible && gp.Y > g.Height ? GridHitTest.Footer : GridHitTest.EmptyRow; break;
            }
            return hi;
        }
    }
    public class GridCellInfo
    {
        public Rectangle Bounds { get; internal set; }
        public Rectangle CellValueRect => Bounds;
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public object CellValue { get; internal set; }
    }
    public class GridViewInfo
    {
        readonly GridView view;
        public GridViewInfo(GridView v) { view = v; }
        public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column)
        {
            var g = view.GridControl?.Grid;
            var gc = g?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);
            if (g == null || gc == null || rowHandle < 0 || rowHandle >= g.RowCount) return null;
            return new GridCellInfo { Bounds = g.GetCellDisplayRectangle(gc.Index, rowHandle, false), RowHandle = rowHandle, Column = column, CellValue = view.GetRowCellValue(rowHandle, column) };
        }
        public GridCellInfo GetGridCellInfo(GridHitInfo hi) => GetGridCellInfo(hi.RowHandle, hi.Column);
        public Rectangle ViewRects => view.GridControl?.ClientRectangle ?? Rectangle.Empty;
        public Rectangle Bounds => ViewRects;
        public int ColumnPanelHeight => view.GridControl?.Grid.ColumnHeadersHeight ?? 0;
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid { internal static class NamespaceMarker { } }

namespace DevExpress.XtraGrid.Views.Layout { internal static class NamespaceMarker { } }

namespace DevExpress.XtraGrid.Views.Card { internal static class NamespaceMarker { } }

namespace DevExpress.XtraGrid
{
    /// <summary>Rendering: builds DataGridView columns from the view's visible columns; rows are virtual.</summary>
    public partial class GridControl
    {
        ColumnView bound;
        bool building;
        TextBox findBox;
        bool wired;
        internal void BindView(ColumnView v)
        {
            bound = v;
            if (!wired)
            {
                wired = true;
                Grid.CellValueNeeded += (s, e) => { var c = ColOf(e.ColumnIndex); if (c == null || bound == null) return; e.Value = CellDisplayValue(e.RowIndex, c); };
                Grid.CellValuePushed += (s, e) =>
                {
                    var c = ColOf(e.ColumnIndex); if (c == null || bound == null) return;
                    object v2 = e.Value;
                    var t = bound.GetColumnType(c);
                    // Text that cannot be converted to the column type is dropped silently in this
                    // stub, and the old value stays. DevExpress by default reports an invalid
                    // value and keeps the editor open.
                    if (v2 is string str && t != typeof(string) && t != typeof(object))
                    {
                        var tt = Nullable.GetUnderlyingType(t) ?? t;
                        if (string.IsNullOrEmpty(str)) v2 = null;
                        else try { v2 = Convert.ChangeType(str, tt); } catch (Exception) { return; }
                    }
                    if (!bound.RaiseValidatingEditor(ref v2, out var err)) { if (!string.IsNullOrEmpty(err)) MessageBox.Show(err); return; }
                    bound.SetRowCellValue(e.RowIndex, c, v2);
                };
                Grid.CellBeginEdit += (s, e) =>
                {
                    var c = ColOf(e.ColumnIndex);
                    if (bound == null || c == null || !CanEdit(bound, c) || !bound.ShowingEditorAllowed()) { e.Cancel = true; return; }
                };
                Grid.EditingControlShowing += (s, e) =>
                {
                    var c = ColOf(Grid.CurrentCell?.ColumnIndex ?? -1);
                    if (c != null && e.Control is TextBox tb) tb.Text = Convert.ToString(bound.GetRowCellValue(Grid.CurrentCell.RowIndex, c));
                    bound?.RaiseShownEditor();
                };
                Grid.CellEndEdit += (s, e) => bound?.RaiseHiddenEditor();
                Grid.CurrentCellChanged += (s, e) => { if (bound == null || Grid.CurrentCell == null) return; bound.OnGridCurrentCellChanged(Grid.CurrentCell.RowIndex, ColOf(Grid.CurrentCell.ColumnIndex)); };
                Grid.SelectionChanged += (s, e) => bound?.OnGridSelectionChanged();
                Grid.CellMouseClick += (s, e) =>
                {
                    if (!(bound is GridView gv) || e.RowIndex < 0) return;
                    var me = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
                    var loc = PointToClient(Cursor.Position);
                    me = new MouseEventArgs(e.Button, e.Clicks, loc.X, loc.Y, e.Delta);
                    var hi = gv.CalcHitInfo(loc);
                    if (e.ColumnIndex >= 0) gv.RaiseRowCellClick(new RowCellClickEventArgs(me, e.RowIndex, ColOf(e.ColumnIndex), gv.GetRowCellValue(e.RowIndex, ColOf(e.ColumnIndex))) { HitInfo = hi });
                    gv.RaiseRowClick(new RowClickEventArgs(me, e.RowIndex, hi));
                };
                Grid.CellMouseDoubleClick += (s, e) =>
                {
                    if (!(bound is GridView gv) || e.RowIndex < 0) return;
                    var loc = PointToClient(Cursor.Position);
                    var me = new MouseEventArgs(e.Button, 2, loc.X, loc.Y, e.Delta);
                    var hi = gv.CalcHitInfo(loc);
                    if (e.ColumnIndex >= 0) gv.RaiseRowCellClick(new RowCellClickEventArgs(me, e.RowIndex, ColOf(e.ColumnIndex), gv.GetRowCellValue(e.RowIndex, ColOf(e.ColumnIndex))) { HitInfo = hi });
                    gv.RaiseRowClick(new RowClickEventArgs(me, e.RowIndex, hi));
                };
                Grid.CellContentClick += (s, e) =>
                {
                    var c = ColOf(e.ColumnIndex);
                    if (bound == null || c == null || e.RowIndex < 0 || !(c.ColumnEdit is RepositoryItemCheckEdit ce) || !CanEdit(bound, c) || !bound.ShowingEditorAllowed()) return;
                    var cur = bound.GetRowCellValue(e.RowIndex, c);
                    var on = DataHelper.ValuesEqual(cur, ce.ValueChecked) || (cur is bool b && b);
                    object nv = on ? ce.ValueUnchecked : ce.ValueChecked;
                    if (!bound.RaiseValidatingEditor(ref nv, out _)) return;
                    bound.SetRowCellValue(e.RowIndex, c, nv);
                    ce.RaiseCheckedChanged(this);
                    ce.RaiseEditValueChanged(this);
                };
                Grid.MouseUp += (s, e) =>
                {
                    if (e.Button != MouseButtons.Right || !(bound is GridView gv)) return;
                    var loc = PointToClient(Grid.PointToScreen(e.Location));
                    var hi = gv.CalcHitInfo(loc);
                    if (hi.InRow && hi.RowHandle >= 0 && gv.FocusedRowHandle != hi.RowHandle) gv.FocusedRowHandle = hi.RowHandle;
                    gv.RaisePopupMenuShowing(hi);
                };
                Grid.CellFormatting += (s, e) => FormatCell(e);
                Grid.CellPainting += (s, e) => PaintCell(e);
                Grid.ColumnWidthChanged += (s, e) => { var c = e.Column.Tag as GridColumn; if (c != null) { c.Width = e.Column.Width; bound?.RaiseColumnWidthChanged(c); } };
                Grid.ColumnHeaderMouseClick += (s, e) =>
                {
                    var c = ColOf(e.ColumnIndex);
                    if (bound == null || c == null || e.Button != MouseButtons.Left || !bound.OptionsCustomization.AllowSort || c.OptionsColumn.AllowSort == DefaultBoolean.False) return;
                    var order = c.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending ? DevExpress.Data.ColumnSortOrder.Descending : DevExpress.Data.ColumnSortOrder.Ascending;
                    foreach (var o in bound.Columns) if (o.GroupIndex < 0) o.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                    bound.SortInfo.Clear();
                    c.SortOrder = order; c.SortIndex = 0;
                    bound.RefreshData();
                    (bound as GridView)?.RaiseEndSorting();
                    Grid.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = order == DevExpress.Data.ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                };
                Grid.DataError += (s, e) => { e.ThrowException = false; };
                Grid.ColumnDisplayIndexChanged += (s, e) => { if (bound is GridView gv && e.Column.Tag is GridColumn gc && !building) { gc.VisibleIndex = e.Column.DisplayIndex; gv.RaiseColumnPositionChanged(gc); } };
            }
            BuildColumns(v);
        }
        internal void UnbindView(ColumnView v) { if (bound == v) bound = null; }
        GridColumn ColOf(int index) => index >= 0 && index < Grid.Columns.Count ? Grid.Columns[index].Tag as GridColumn : null;
        static bool CanEdit(ColumnView v, GridColumn c) => v.OptionsBehavior.Editable && !v.OptionsBehavior.ReadOnly && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly && (c.ColumnEdit == null || !c.ColumnEdit.ReadOnly);
        object CellDisplayValue(int row, GridColumn c)
        {
            var v = bound.GetRowCellValue(row, c);
            var item = (bound as GridView)?.RaiseCustomRowCellEdit(row, c, c.ColumnEdit, false) ?? c.ColumnEdit;
            if (item is RepositoryItemCheckEdit ce) return DataHelper.ValuesEqual(v, ce.ValueChecked) || (v is bool b && b);
            if (item is RepositoryItemImageEdit) return v is Image ? v : null;
            if (Grid.Columns[Grid.Columns.Cast<DataGridViewColumn>().First(x => x.Tag == c).Index] is DataGridViewCheckBoxColumn) return v is bool bb && bb;
            return bound.DisplayText(row, c, v);
        }
        /// <summary>Rebuilds the DataGridView columns from the view's visible columns.</summary>
        internal void BuildColumns(ColumnView v)
        {
            if (v != bound) return;
            Grid.SuspendLayout();
            building = true;
            try
            {
                Grid.Columns.Clear();
                foreach (var c in v.VisibleColumns)
                {
                    DataGridViewColumn col;
                    var t = v.GridControl?.DataSource == null ? typeof(object) : v.GetColumnType(c);
                    if (c.ColumnEdit is RepositoryItemCheckEdit || (c.ColumnEdit == null && (t == typeof(bool) || t == typeof(bool?)))) col = new DataGridViewCheckBoxColumn { ThreeState = false };
                    else if (c.ColumnEdit is RepositoryItemImageEdit || t == typeof(Image) || t == typeof(Bitmap)) col = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
                    else col = new DataGridViewTextBoxColumn();
                    col.HeaderText = c.Caption;
                    col.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                    col.Tag = c;
                    col.Width = Math.Max(c.MinWidth, c.Width > 0 ? c.Width : 75);
                    col.ReadOnly = !CanEdit(v, c);
                    col.SortMode = DataGridViewColumnSortMode.Programmatic;
                    col.ToolTipText = c.ToolTip ?? "";
                    col.Frozen = false;
                    if (c.AppearanceHeader.Options.UseFont) col.HeaderCell.Style.Font = c.AppearanceHeader.Font;
                    if (c.AppearanceCell.Options.UseBackColor) col.DefaultCellStyle.BackColor = c.AppearanceCell.BackColor;
                    if (c.AppearanceCell.Options.UseForeColor) col.DefaultCellStyle.ForeColor = c.AppearanceCell.ForeColor;
                    if (c.AppearanceCell.Options.UseFont) col.DefaultCellStyle.Font = c.AppearanceCell.Font;
                    var h = c.AppearanceCell.TextOptions.HAlignment;
                    if (h == HorzAlignment.Far || (h == HorzAlignment.Default && IsNumeric(t))) col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    else if (h == HorzAlignment.Center) col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    if (c.AppearanceCell.TextOptions.WordWrap == WordWrap.Wrap || c.ColumnEdit is RepositoryItemMemoEdit) col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    if (c.AppearanceHeader.TextOptions.WordWrap == WordWrap.Wrap) col.HeaderCell.Style.WrapMode = DataGridViewTriState.True;
                    Grid.Columns.Add(col);
                }
                var ov = v.OptionsView;
                Grid.RowHeadersVisible = ov.ShowIndicator;
                Grid.ColumnHeadersVisible = ov.ShowColumnHeaders;
                Grid.AutoSizeColumnsMode = ov.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                if (ov.ColumnAutoWidth) foreach (DataGridViewColumn col in Grid.Columns) { var gcol = (GridColumn)col.Tag; col.FillWeight = Math.Max(1, gcol.Width); if (gcol.OptionsColumn.FixedWidth) { col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; col.Width = Math.Max(gcol.MinWidth, gcol.Width); } }
                Grid.AutoSizeRowsMode = ov.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
                if (v.RowHeight > 0) Grid.RowTemplate.Height = v.RowHeight;
                Grid.MultiSelect = v.OptionsSelection.MultiSelect;
                // CheckBoxRowSelect falls back to full-row selection with no check box column in
                // this stub, unlike DevExpress, which adds a check box selector column for that
                // mode.
                Grid.SelectionMode = v.OptionsSelection.MultiSelect && v is GridView gvm && v.OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
                Grid.ReadOnly = !v.OptionsBehavior.Editable || v.OptionsBehavior.ReadOnly;
                Grid.AllowUserToOrderColumns = v.OptionsCustomization.AllowColumnMoving;
                Grid.AllowUserToResizeColumns = v.OptionsCustomization.AllowColumnResizing;
                var ap = v.Appearance;
                if (ap.Row.Options.UseFont) Grid.DefaultCellStyle.Font = ap.Row.Font;
                if (ap.Row.Options.UseBackColor) Grid.DefaultCellStyle.BackColor = ap.Row.BackColor;
                if (ap.Row.Options.UseForeColor) Grid.DefaultCellStyle.ForeColor = ap.Row.ForeColor;
                if (ap.HeaderPanel.Options.UseFont) Grid.ColumnHeadersDefaultCellStyle.Font = ap.HeaderPanel.Font;
                if (ov.EnableAppearanceOddRow && ap.OddRow.Options.UseBackColor) Grid.AlternatingRowsDefaultCellStyle.BackColor = ap.OddRow.BackColor;
                if (v.OptionsSelection.EnableAppearanceFocusedRow && ap.FocusedRow.Options.UseBackColor) Grid.DefaultCellStyle.SelectionBackColor = ap.FocusedRow.BackColor;
                if (v.OptionsSelection.EnableAppearanceFocusedRow && ap.FocusedRow.Options.UseForeColor) Grid.DefaultCellStyle.SelectionForeColor = ap.FocusedRow.ForeColor;
                if (ov.ShowHorizontalLines == DefaultBoolean.False && ov.ShowVerticalLines == DefaultBoolean.False) Grid.CellBorderStyle = DataGridViewCellBorderStyle.None;
                else if (ov.ShowVerticalLines == DefaultBoolean.False) Grid.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
                else if (ov.ShowHorizontalLines == DefaultBoolean.False) Grid.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
                if (v.OptionsFind.AlwaysVisible && v.OptionsFind.AllowFindPanel) ShowFindBox(v);
            }
            finally { building = false; Grid.ResumeLayout(); }
            RenderRows(v);
        }
        static bool IsNumeric(Type t) { t = Nullable.GetUnderlyingType(t ?? typeof(object)) ?? t; return t == typeof(int) || t == typeof(long) || t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(short); }
        internal void RenderRows(ColumnView v)
        {
            if (v != bound) return;
            if (Grid.Columns.Count == 0 && v.VisibleColumns.Count > 0) { BuildColumns(v); return; }
            Grid.MultiSelect = v.OptionsSelection.MultiSelect;
            Grid.ReadOnly = !v.OptionsBehavior.Editable || v.OptionsBehavior.ReadOnly;
            try { if (Grid.RowCount != v.RowCount) { Grid.RowCount = 0; Grid.RowCount = v.RowCount; } } catch (InvalidOperationException) { }
            Grid.Invalidate();
        }
        void FormatCell(DataGridViewCellFormattingEventArgs e)
        {
            var c = ColOf(e.ColumnIndex);
            if (!(bound is GridView gv) || c == null || e.RowIndex < 0) return;
            if (!gv.HasRowCellStyle && !gv.HasRowStyle) return;
            // Only Focused or Default is ever passed as State in this stub, while DevExpress also
            // sets flags such as Selected and FocusedCell.
            var state = e.RowIndex == gv.FocusedRowHandle ? GridRowCellState.Focused : GridRowCellState.Default;
            if (gv.HasRowStyle)
            {
                var ra = new AppearanceObject();
                gv.RaiseRowStyle(new RowStyleEventArgs(e.RowIndex, ra) { State = state });
                Apply(ra, e.CellStyle);
            }
            if (gv.HasRowCellStyle)
            {
                var a = new AppearanceObject(); a.Assign(c.AppearanceCell);
                var se = new RowCellStyleEventArgs(e.RowIndex, c, a, gv.GetRowCellValue(e.RowIndex, c)) { State = state };
                gv.RaiseRowCellStyle(se);
                Apply(a, e.CellStyle);
                if (se.DisplayText != null && !(e.Value is bool)) { e.Value = se.DisplayText; e.FormattingApplied = true; }
            }
        }
        static void Apply(AppearanceObject a, DataGridViewCellStyle st)
        {
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) st.BackColor = a.BackColor;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) st.ForeColor = a.ForeColor;
            if (a.Options.UseFont) st.Font = a.Font;
        }
        void PaintCell(DataGridViewCellPaintingEventArgs e)
        {
            if (bound == null) return;
            if (e.RowIndex < 0)
            {
                var hc = ColOf(e.ColumnIndex);
                if (hc != null && bound is GridView hv && hv.HasCustomDrawColumnHeader)
                {
                    using (var cache = new GraphicsCache(e.Graphics))
                    {
                        var he = new ColumnHeaderCustomDrawEventArgs(cache, hc, e.CellBounds);
                        hv.RaiseCustomDrawColumnHeader(he);
                        e.Handled = he.Handled;
                    }
                }
                return;
            }
            var c = ColOf(e.ColumnIndex);
            if (c == null || !bound.HasCustomDrawCell) return;
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var a = new AppearanceObject();
                a.Assign(c.AppearanceCell);
                var st = e.CellStyle;
                var sel = (e.State & DataGridViewElementStates.Selected) != 0;
                a.BackColor = sel ? st.SelectionBackColor : st.BackColor;
                a.ForeColor = sel ? st.SelectionForeColor : st.ForeColor;
                a.Font = st.Font;
                var de = new RowCellCustomDrawEventArgs(cache, e.CellBounds, a, e.RowIndex, c, bound.GetRowCellValue(e.RowIndex, c), Convert.ToString(e.FormattedValue));
                bound.RaiseCustomDrawCell(de);
                if (de.Handled) { e.Handled = true; using (var p = new Pen(Grid.GridColor)) e.Graphics.DrawRectangle(p, e.CellBounds.X - 1, e.CellBounds.Y - 1, e.CellBounds.Width, e.CellBounds.Height); }
                else
                {
                    if (a.BackColor != (sel ? st.SelectionBackColor : st.BackColor)) { if (sel) st.SelectionBackColor = a.BackColor; else st.BackColor = a.BackColor; }
                    if (a.ForeColor != (sel ? st.SelectionForeColor : st.ForeColor)) { if (sel) st.SelectionForeColor = a.ForeColor; else st.ForeColor = a.ForeColor; }
                    if (de.DisplayText != Convert.ToString(e.FormattedValue)) { e.PaintBackground(e.CellBounds, sel); a.DrawString(cache, de.DisplayText, e.CellBounds); e.Handled = true; }
                }
            }
        }
        internal void ShowFindBox(ColumnView v)
        {
            // The find panel here is a plain text box docked above the grid, with its delay kept
            // between 100 and 1000 ms. DevExpress shows its own find panel with Find and Clear
            // buttons.
            if (findBox != null) { findBox.Visible = true; return; }
            findBox = new TextBox { Dock = DockStyle.Top };
            var timer = new Timer { Interval = Math.Max(100, Math.Min(v.OptionsFind.FindDelay, 1000)) };
            timer.Tick += (s, e) => { timer.Stop(); v.ApplyFindFilter(findBox.Text); };
            findBox.TextChanged += (s, e) => { timer.Stop(); timer.Start(); };
            findBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { timer.Stop(); v.ApplyFindFilter(findBox.Text); e.Handled = true; } };
            Controls.Add(findBox);
            findBox.BringToFront();
            Grid.BringToFront();
        }
        internal void HideFindBox() { if (findBox != null) { findBox.Text = ""; findBox.Visible = false; } }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraGrid.Views.Grid;
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        GridView view;
        public GridView View { get => view ?? (view = new GridView()); set => view = value; }
        public GridView PopupView => View;
        public bool ShowFooter { get; set; }
        public override BaseEdit CreateEditor() => new GridLookUpEdit();
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.XtraGrid.Views.Grid;
    public class GridLookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEdit();
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;
    }
}
