// Stand-in for the DevExpress WinForms suite: DevExpress.XtraGrid (+ .Columns, .Views.Base, .Views.Grid,
// .Views.Grid.ViewInfo, .Views.BandedGrid, .Views.Layout, .Views.Card) and DevExpress.Data. A GridControl
// shows its view's data source in a DataGridView (virtual mode) with the declared visible columns in
// VisibleIndex order; row handles are the visible row positions. Only the members this project calls.
// Not the vendor's code.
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
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.Data
{
    /// <summary>
    /// Imitates the XtraGrid grid, its columns, summaries and views over a WinForms DataGridView,
    /// and does the filtering, sorting, summaries and exports in its own code. GridControl holds
    /// the data source and the main view. Setting DataSource, or a ListChanged event from an
    /// IBindingList, makes ColumnView.RefreshData filter and sort list indexes into visibleRows,
    /// and the positions in that list are the row handles every getter and setter uses. Cell reads
    /// and writes go through CellValue and SetRowCellValue. These keep unbound values in a
    /// dictionary keyed by row object and field name, and they set settingValue so the grid's own
    /// ListChanged handler skips the echo. The syncing flag stops focus pushed into the
    /// DataGridView from coming back through OnGridCurrentCellChanged, and summaries are recomputed
    /// over the visible rows after each refresh or edit.
    /// </summary>
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum CustomSummaryProcess { Start, Calculate, Finalize }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs(int rowHandle, object fieldValue, object item, CustomSummaryProcess process) { RowHandle = rowHandle; FieldValue = fieldValue; Item = item; SummaryProcess = process; }
        public int RowHandle { get; internal set; }
        public object FieldValue { get; internal set; }
        public object Item { get; }
        public CustomSummaryProcess SummaryProcess { get; internal set; }
        public object TotalValue { get; set; }
        public bool IsTotalSummary { get; internal set; } = true;
        public bool IsGroupSummary => !IsTotalSummary;
        public int GroupRowHandle { get; internal set; }
        public object Row { get; internal set; }
        public object GetValue(string field) => DataHelper.GetValue(Row, field);
    }
    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() { Action = CollectionChangeAction.Refresh; ControllerRow = -2147483648; }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.XtraGrid
{
    using DevExpress.Data;
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    /// <summary>One footer or group summary: type, field, format, value computed from the data.</summary>
    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType type, string fieldName, string displayFormat) { SummaryType = type; FieldName = fieldName; DisplayFormat = displayFormat; }
        public GridSummaryItem(SummaryItemType type, string fieldName, string displayFormat, object tag) : this(type, fieldName, displayFormat) { Tag = tag; }
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; } = "";
        public string DisplayFormat { get; set; } = "";
        public object Tag { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public object SummaryValue { get; internal set; }
        public string Mode { get; set; }
        public string GetDisplayText(object value, bool isExport = false)
        {
            if (string.IsNullOrEmpty(DisplayFormat)) return Convert.ToString(value);
            try { return string.Format(DisplayFormat, value); } catch (FormatException) { return Convert.ToString(value); }
        }
        public string SummaryText => SummaryType == SummaryItemType.None ? "" : GetDisplayText(SummaryValue);
        public void Assign(GridSummaryItem s) { SummaryType = s.SummaryType; FieldName = s.FieldName; DisplayFormat = s.DisplayFormat; Tag = s.Tag; }
    }
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType type) { SummaryType = type; }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string displayFormat) : base(type, fieldName, displayFormat) { }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string displayFormat, object tag) : base(type, fieldName, displayFormat, tag) { }
        internal GridColumn Column { get; set; }
    }
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType type, string fieldName, GridColumn showInColumn, string displayFormat) : base(type, fieldName, displayFormat) { ShowInGroupColumnFooter = showInColumn; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }
    public class GridColumnSummaryItemCollection : List<GridColumnSummaryItem>
    {
        readonly GridColumn owner;
        public GridColumnSummaryItemCollection() { }
        internal GridColumnSummaryItemCollection(GridColumn c) { owner = c; }
        public new void Add(GridColumnSummaryItem item) { item.Column = owner; if (string.IsNullOrEmpty(item.FieldName) && owner != null) item.FieldName = owner.FieldName; base.Add(item); }
        public void Add(GridSummaryItem item) { if (item is GridColumnSummaryItem c) Add(c); else { var n = new GridColumnSummaryItem(); n.Assign(item); Add(n); } }
        public GridColumnSummaryItem Add(SummaryItemType type, string fieldName, string displayFormat) { var s = new GridColumnSummaryItem(type, fieldName, displayFormat); Add(s); return s; }
        public GridColumnSummaryItem Add(SummaryItemType type, string fieldName) => Add(type, fieldName, "");
        public GridColumnSummaryItem Add(SummaryItemType type) => Add(type, owner?.FieldName ?? "", "");
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i); }
        public GridColumnSummaryItem ActiveCount => this.FirstOrDefault();
    }
    public class GridGroupSummaryItemCollection : List<GridSummaryItem>
    {
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName, GridColumn showIn, string displayFormat) { var s = new GridGroupSummaryItem(type, fieldName, showIn, displayFormat); base.Add(s); return s; }
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName, GridColumn showIn) => Add(type, fieldName, showIn, "");
        public void AddRange(GridSummaryItem[] items) => base.AddRange(items);
    }

    public class ViewRepositoryCollection : List<BaseView>
    {
        readonly GridControl owner;
        internal ViewRepositoryCollection(GridControl o) { owner = o; }
        public new void Add(BaseView v) { v.GridControl = owner; base.Add(v); }
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
    }

    /// <summary>The grid: a DataGridView showing its main view's rows.</summary>
    public partial class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = -2147483648;
        public const int NewItemRowHandle = -2147483647;
        public const int AutoFilterRowHandle = -2147483646;
        internal readonly DataGridView Grid;
        internal readonly Label Footer;
        object dataSource;
        BaseView mainView;
        IBindingList boundList;
        int updating;
        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                RowHeadersWidth = 24, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                AutoGenerateColumns = false, BackgroundColor = SystemColors.Window, ReadOnly = false,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2, AllowUserToResizeRows = false,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize
            };
            Footer = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleRight, BorderStyle = BorderStyle.FixedSingle };
            Controls.Add(Grid);
            Controls.Add(Footer);
            ViewCollection = new ViewRepositoryCollection(this);
            Grid.KeyDown += (s, e) => { OnKeyDown(e); (mainView as ColumnView)?.RaiseKeyDown(e); };
            Grid.KeyPress += (s, e) => { OnKeyPress(e); (mainView as ColumnView)?.RaiseKeyPress(e); };
            Grid.KeyUp += (s, e) => { OnKeyUp(e); (mainView as ColumnView)?.RaiseKeyUp(e); };
            Grid.MouseDown += (s, e) => { OnMouseDown(e); (mainView as ColumnView)?.RaiseMouseDown(e); };
            Grid.MouseUp += (s, e) => { OnMouseUp(e); (mainView as ColumnView)?.RaiseMouseUp(e); };
            Grid.MouseMove += (s, e) => { OnMouseMove(e); (mainView as ColumnView)?.RaiseMouseMove(e); };
            Grid.Click += (s, e) => { OnClick(e); (mainView as ColumnView)?.RaiseClick(e); };
            Grid.DoubleClick += (s, e) => { OnDoubleClick(e); (mainView as ColumnView)?.RaiseDoubleClick(e); };
            Grid.GotFocus += (s, e) => (mainView as ColumnView)?.RaiseGotFocus();
            Grid.LostFocus += (s, e) => (mainView as ColumnView)?.RaiseLostFocus();
            MainView = new GridView();
        }
        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                if (mainView is ColumnView old) old.Detach();
                mainView = value;
                if (value != null) { value.GridControl = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); (value as ColumnView)?.Attach(this); }
            }
        }
        public BaseView DefaultView => mainView;
        /// <summary>
        /// In this stub the setter ignores its value, and the getter always returns the main view.
        /// In DevExpress, assigning FocusedView moves focus to the given view, such as an opened
        /// detail view.
        /// </summary>
        public BaseView FocusedView { get => mainView; set { } }
        public ViewRepositoryCollection ViewCollection { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public PersistentRepository ExternalRepository { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ToolTipController ToolTipController { get; set; }
        public object MenuManager { get; set; }
        public string DataMember { get; set; }
        public bool IsUpdating => updating > 0;
        public event EventHandler DataSourceChanged;
        public event KeyEventHandler ProcessGridKey;
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (boundList != null) boundList.ListChanged -= OnListChanged;
                dataSource = value;
                var l = DataHelper.AsList(value);
                boundList = l as IBindingList;
                if (boundList != null) boundList.ListChanged += OnListChanged;
                (mainView as ColumnView)?.OnDataSourceChanged();
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        void OnListChanged(object s, ListChangedEventArgs e)
        {
            if (updating > 0 || (mainView as ColumnView)?.settingValue == true) return;
            if (e.ListChangedType == ListChangedType.ItemChanged) { Grid.Invalidate(); (mainView as ColumnView)?.UpdateSummaries(); return; }
            (mainView as ColumnView)?.RefreshData();
        }
        public void RefreshDataSource() => (mainView as ColumnView)?.RefreshData();
        public void ForceInitialize() { (mainView as ColumnView)?.EnsureColumns(); }
        public void BeginUpdate() => updating++;
        public void EndUpdate() { if (--updating <= 0) { updating = 0; mainView?.LayoutChanged(); RefreshDataSource(); } }
        public void BeginInit() => updating++;
        public void EndInit() { if (--updating <= 0) { updating = 0; (mainView as ColumnView)?.Attach(this); } }
        internal void RaiseProcessGridKey(KeyEventArgs e) => ProcessGridKey?.Invoke(this, e);
        public void ShowPrintPreview() => (mainView as ColumnView)?.ShowPrintPreview();
        public void ShowRibbonPrintPreview() => ShowPrintPreview();
        public void Print() => (mainView as ColumnView)?.Print();
        /// <summary>
        /// In this stub this writes the same semicolon-separated UTF-8 text as ExportToCsv, so the
        /// file is not a spreadsheet. DevExpress writes a real XLS workbook here.
        /// </summary>
        public void ExportToXls(string path) => (mainView as ColumnView)?.ExportToCsv(path);
        public void ExportToXlsx(string path) => (mainView as ColumnView)?.ExportToXlsx(path);
        public void ExportToCsv(string path) => (mainView as ColumnView)?.ExportToCsv(path);
        public void ExportToHtml(string path) => (mainView as ColumnView)?.ExportToHtml(path);
        public void ExportToRtf(string path) => (mainView as ColumnView)?.ExportToRtf(path);
        public void ExportToPdf(string path) => (mainView as ColumnView)?.ExportToPdf(path);
        /// <summary>
        /// The options argument is ignored in this stub. DevExpress applies the export options it
        /// is given.
        /// </summary>
        public void ExportToXls(string path, object options) => ExportToXls(path);
        public void ExportToXlsx(string path, object options) => ExportToXlsx(path);
        public new Point PointToClient(Point p) => base.PointToClient(p);
        protected override void Dispose(bool disposing) { if (disposing && boundList != null) boundList.ListChanged -= OnListChanged; base.Dispose(disposing); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    using DevExpress.Data;
    public enum FixedStyle { None, Left, Right }
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith, DoesNotContain, DoesNotEqual, Greater, GreaterOrEqual, Less, LessOrEqual }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public enum ColumnFilterType { None, Value, Custom, AutoFilter }
    /// <summary>A column's filter: a filter string in the view's filter syntax and its display text.</summary>
    public class ColumnFilterInfo
    {
        public static readonly ColumnFilterInfo Empty = new ColumnFilterInfo();
        public ColumnFilterInfo() { FilterString = ""; DisplayText = ""; }
        public ColumnFilterInfo(string filterString) : this(filterString, "") { }
        public ColumnFilterInfo(string filterString, string displayText) { FilterString = filterString ?? ""; DisplayText = displayText ?? ""; Type = string.IsNullOrEmpty(FilterString) ? ColumnFilterType.None : ColumnFilterType.Custom; }
        public ColumnFilterInfo(ColumnFilterType type, object value, string filterString, string displayText) : this(filterString, displayText) { Type = type; Value = value; }
        public ColumnFilterInfo(object value) : this(ColumnFilterType.Value, value, "", Convert.ToString(value)) { }
        public string FilterString { get; }
        public string DisplayText { get; }
        public object Value { get; }
        public ColumnFilterType Type { get; }
        public override string ToString() => FilterString;
    }
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool TabStop { get; set; } = true;
        public bool Printable { get; set; } = true;
        public DefaultBoolean ImmediateUpdateRowPosition { get; set; }
    }
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public AutoFilterCondition AutoFilterCondition { get; set; }
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
        public int FilterPopupMode { get; set; }
    }

    /// <summary>A grid column: field, caption, visible position, format, editor, summaries.</summary>
    public class GridColumn : Component
    {
        bool visible;
        int visibleIndex = -1;
        string caption;
        public GridColumn() { Summary = new GridColumnSummaryItemCollection(this); }
        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string Caption { get => caption ?? FieldName; set { caption = value; View?.LayoutChanged(); } }
        public string GetCaption() => Caption;
        public bool Visible { get => visible; set { if (visible == value) return; visible = value; if (value && visibleIndex < 0) visibleIndex = View == null ? 0 : View.Columns.Count(c => c.visible && c != this); if (!value) { foreach (var c in View?.Columns.Where(c => c.visible && c.visibleIndex > visibleIndex) ?? Enumerable.Empty<GridColumn>()) c.visibleIndex--; visibleIndex = -1; } View?.LayoutChanged(); } }
        public int VisibleIndex { get => visible ? visibleIndex : -1; set { if (value < 0) { Visible = false; return; } visibleIndex = value; visible = value >= 0; View?.LayoutChanged(); } }
        public int AbsoluteIndex => View?.Columns.IndexOf(this) ?? -1;
        public int Width { get; set; } = 75;
        public int VisibleWidth => Width;
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public StringAlignment ImageAlignment { get; set; }
        public FixedStyle Fixed { get; set; }
        public ColumnView View { get; internal set; }
        public RepositoryItem ColumnEdit { get; set; }
        /// <summary>
        /// Here this is just ColumnEdit, so it is null when no editor is assigned. DevExpress
        /// returns the default editor for the column's type in that case.
        /// </summary>
        public RepositoryItem RealColumnEdit => ColumnEdit;
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public ColumnSortMode SortMode { get; set; }
        public int GroupIndex { get; set; } = -1;
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public GridColumnSummaryItemCollection Summary { get; }
        public GridColumnSummaryItem SummaryItem { get { if (Summary.Count == 0) Summary.Add(new GridColumnSummaryItem()); return Summary[0]; } }
        public string SummaryText => Summary.Count == 0 ? "" : string.Join(" ", Summary.Select(s => s.SummaryText));
        public Type ColumnType => View?.GetColumnType(this) ?? typeof(object);
        public bool IsUnbound => UnboundType != UnboundColumnType.Bound;
        ColumnFilterInfo filterInfo = ColumnFilterInfo.Empty;
        public ColumnFilterInfo FilterInfo { get => filterInfo; set { filterInfo = value ?? ColumnFilterInfo.Empty; View?.RefreshData(); } }
        public bool ReadOnly => OptionsColumn.ReadOnly || !OptionsColumn.AllowEdit;
        public void BestFit() { View?.BestFitColumn(this); }
        public override string ToString() => Caption;
    }

    public class GridColumnCollection : IEnumerable<GridColumn>, IList
    {
        readonly List<GridColumn> list = new List<GridColumn>();
        readonly ColumnView view;
        public GridColumnCollection() { }
        internal GridColumnCollection(ColumnView v) { view = v; }
        public GridColumn this[int i] => list[i];
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? ColumnByName(fieldName);
        public int Count => list.Count;
        public GridColumn ColumnByFieldName(string f) => list.FirstOrDefault(c => string.Equals(c.FieldName, f, StringComparison.Ordinal)) ?? list.FirstOrDefault(c => string.Equals(c.FieldName, f, StringComparison.OrdinalIgnoreCase));
        public GridColumn ColumnByName(string n) => list.FirstOrDefault(c => c.Name == n);
        public GridColumn Add() { var c = new GridColumn(); Add(c); return c; }
        public void Add(GridColumn c) { if (list.Contains(c)) return; c.View = view; list.Add(c); view?.LayoutChanged(); }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        public void AddRange(GridColumn[] cols) { foreach (var c in cols) { c.View = view; if (!list.Contains(c)) list.Add(c); } view?.LayoutChanged(); }
        public void Insert(int i, GridColumn c) { c.View = view; list.Insert(i, c); view?.LayoutChanged(); }
        public void Remove(GridColumn c) { list.Remove(c); view?.LayoutChanged(); }
        public void RemoveAt(int i) { list.RemoveAt(i); view?.LayoutChanged(); }
        public void Clear() { list.Clear(); view?.LayoutChanged(); }
        public int IndexOf(GridColumn c) => list.IndexOf(c);
        public bool Contains(GridColumn c) => list.Contains(c);
        public IEnumerator<GridColumn> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
        object IList.this[int i] { get => list[i]; set => list[i] = (GridColumn)value; }
        int IList.Add(object o) { Add((GridColumn)o); return list.Count - 1; }
        bool IList.Contains(object o) => list.Contains(o as GridColumn);
        int IList.IndexOf(object o) => list.IndexOf(o as GridColumn);
        void IList.Insert(int i, object o) => Insert(i, (GridColumn)o);
        void IList.Remove(object o) => Remove((GridColumn)o);
        bool IList.IsReadOnly => false;
        bool IList.IsFixedSize => false;
        object ICollection.SyncRoot => this;
        bool ICollection.IsSynchronized => false;
        void ICollection.CopyTo(Array a, int i) => ((ICollection)list).CopyTo(a, i);
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    using DevExpress.Data;
    public enum ScrollVisibility { Never, Always, Auto }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public enum NewItemRowPosition { None, Top, Bottom }


    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prev, int focused) { PrevFocusedRowHandle = prev; FocusedRowHandle = focused; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prev, GridColumn focused) { PrevFocusedColumn = prev; FocusedColumn = focused; }
        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class ColumnEventArgs : EventArgs { public ColumnEventArgs(GridColumn c) { Column = c; } public GridColumn Column { get; } }
    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(int rowHandle, GridColumn column, object value, string text, int listSourceRowIndex) { RowHandle = rowHandle; Column = column; Value = value; DisplayText = text; ListSourceRowIndex = listSourceRowIndex; }
        public int RowHandle { get; }
        public int GroupRowHandle => RowHandle;
        public int ListSourceRowIndex { get; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        /// <summary>
        /// Always false in this stub, because no group rows are ever built. DevExpress sets it for
        /// text requested for group rows.
        /// </summary>
        public bool IsForGroupRow => false;
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object value, bool isGet, object row) { Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; IsGetData = isGet; Row = row; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData => !IsGetData;
        public object Row { get; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object v1, object v2, int i1, int i2, ColumnSortOrder order) { Column = column; Value1 = v1; Value2 = v2; ListSourceRowIndex1 = i1; ListSourceRowIndex2 = i2; SortOrder = order; }
        public GridColumn Column { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public int ListSourceRowIndex1 { get; }
        public int ListSourceRowIndex2 { get; }
        public ColumnSortOrder SortOrder { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
        internal ColumnView View { get; set; }
        public object RowObject1 => View?.GetListRow(ListSourceRowIndex1);
        public object RowObject2 => View?.GetListRow(ListSourceRowIndex2);
    }
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    /// <summary>Draw arguments of one cell; the stand-in raises it from the DataGridView's cell painting.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
        { Cache = cache; Bounds = bounds; Appearance = appearance; RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
        /// <summary>
        /// Always null in this stub. DevExpress passes the cell's view info object here.
        /// </summary>
        public object Cell => null;
        public void DefaultDraw()
        {
            Appearance.DrawBackground(Cache, Bounds);
            Appearance.DrawString(Cache, DisplayText, Bounds);
            Handled = true;
        }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class BaseContainerValidateEditorEventArgs : CancelEventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get => !Cancel; set => Cancel = !value; }
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
    public class InitNewRowEventArgs : EventArgs { public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; } public int RowHandle { get; } }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool AllowSortAnimation { get; set; }
        public bool AllowPixelScrolling { get; set; }
    }
    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool InvertSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
    }
    public class ColumnViewOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowPreview { get; set; }
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool ShowButtonMode { get; set; }
        public bool ShowLines { get; set; } = true;
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public bool AutoCalcPreviewLineCount { get; set; }
        public ShowButtonModeEnumHolder ShowButtonModeEnum { get; set; }
    }
    public enum ShowButtonModeEnumHolder { Default }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    public class ColumnViewOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
        public bool AlwaysVisible { get; set; }
        public FindMode FindMode { get; set; }
        public bool ShowCloseButton { get; set; } = true;
        public bool HighlightFindResults { get; set; } = true;
        public int FindDelay { get; set; } = 1000;
        public string FindNullPrompt { get; set; } = "";
    }
    public class ColumnViewOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
    }
    public class ColumnViewOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowChangeColumnParent { get; set; }
        public bool AllowBandMoving { get; set; } = true;
        public bool AllowBandResizing { get; set; } = true;
        public bool ShowBandsInCustomizationForm { get; set; } = true;
        public bool AllowSortAnimation { get; set; }
    }
    public class ColumnViewOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
    }
    public class ColumnViewOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool PrintHorzLines { get; set; } = true;
        public bool PrintVertLines { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool UsePrintStyles { get; set; } = true;
    }
    public class ColumnViewOptionsLayout { public bool StoreAllOptions { get; set; } public bool StoreAppearance { get; set; } public ColumnsLayoutOptions Columns { get; } = new ColumnsLayoutOptions(); }
    public class ColumnsLayoutOptions { public bool StoreAllOptions { get; set; } public bool StoreLayout { get; set; } = true; public bool RemoveOldColumns { get; set; } = true; public bool AddNewColumns { get; set; } = true; public bool StoreAppearance { get; set; } }

    /// <summary>Named appearances of a view; unknown names are created on demand.</summary>
    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
        public AppearanceObject CustomizationFormHint { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanelBackground { get; } = new AppearanceObject();
        public AppearanceObject Card { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
    }

    /// <summary>Base of the views: the owning grid and its layout.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; } = "";
        public string ViewCaption { get; set; } = "";
        public string PaintStyleName { get; set; } = "";
        public object Tag { get; set; }
        public bool IsLoading { get; private set; }
        /// <summary>
        /// Master-detail is not imitated, so a view is never a detail view and has no parent here.
        /// In DevExpress, detail clones report true and return their master view.
        /// </summary>
        public bool IsDetailView => false;
        public BaseView ParentView => null;
        public BaseView SourceView => this;
        public object DataSource => GridControl?.DataSource;
        public ColumnViewOptionsLayout OptionsLayout { get; } = new ColumnViewOptionsLayout();
        public virtual void LayoutChanged() { }
        public virtual void RefreshData() { }
        public void Invalidate() => GridControl?.Grid.Invalidate();
        public void BeginUpdate() => GridControl?.BeginUpdate();
        public void EndUpdate() => GridControl?.EndUpdate();
        public void BeginInit() { IsLoading = true; }
        public void EndInit() { IsLoading = false; LayoutChanged(); }
        public void BeginSort() => BeginUpdate();
        public void EndSort() => EndUpdate();
        public bool IsFocusedView => GridControl?.ContainsFocus == true;
        public void Focus() => GridControl?.Focus();
    }

    /// <summary>A view with columns and rows: the data logic shared by grid, banded and layout views.</summary>
    public abstract partial class ColumnView : BaseView
    {
        protected List<int> visibleRows = new List<int>();
        readonly Dictionary<(object, string), object> unboundValues = new Dictionary<(object, string), object>();
        readonly HashSet<int> selected = new HashSet<int>();
        int focusedRowHandle = GridControl.InvalidRowHandle;
        GridColumn focusedColumn;
        string activeFilterString = "";
        bool activeFilterEnabled = true;
        internal bool settingValue;
        bool syncing;
        protected ColumnView() { Columns = new GridColumnCollection(this); }
        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public ColumnViewOptionsView OptionsView { get; } = new ColumnViewOptionsView();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();
        public ColumnViewOptionsMenu OptionsMenu { get; } = new ColumnViewOptionsMenu();
        public ColumnViewOptionsPrint OptionsPrint { get; } = new ColumnViewOptionsPrint();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public GridViewAppearances PaintAppearance => Appearance;
        /// <summary>
        /// Items added here are never computed or shown in this stub, because UpdateSummaries reads
        /// only the columns' Summary collections. DevExpress computes group summaries for each
        /// group row.
        /// </summary>
        public DevExpress.XtraGrid.GridGroupSummaryItemCollection GroupSummary { get; } = new DevExpress.XtraGrid.GridGroupSummaryItemCollection();
        public string PreviewFieldName { get; set; }
        public int FixedLineWidth { get; set; } = 2;
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int IndicatorWidth { get; set; } = -1;
        public int FooterPanelHeight { get; set; } = -1;
        public int HorzScrollStep { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// Always null in this stub, even while a cell is being edited. DevExpress returns the
        /// properties of the open in-place editor.
        /// </summary>
        public RepositoryItem ActiveEditorProperties => null;
        public string ActiveFilterString { get => activeFilterString; set { activeFilterString = value ?? ""; RefreshData(); ColumnFilterChanged?.Invoke(this, EventArgs.Empty); } }
        public bool ActiveFilterEnabled { get => activeFilterEnabled; set { activeFilterEnabled = value; RefreshData(); } }
        public ViewFilter ActiveFilter => new ViewFilter(this);
        public string FindFilterText { get; private set; } = "";
        /// <summary>
        /// In this stub this is the DataGridView's editing control, not a DevExpress editor. A cast
        /// to an XtraEditors type that works against DevExpress throws here, and an "as" cast gives
        /// null.
        /// </summary>
        public object ActiveEditor => GridControl?.Grid.EditingControl;
        public bool IsEditing => GridControl?.Grid.IsCurrentCellInEditMode == true;
        public bool IsDataRow(int rowHandle) => rowHandle >= 0 && rowHandle < visibleRows.Count;
        public bool IsFirstRow => focusedRowHandle == 0;
        public bool IsLastRow => focusedRowHandle == visibleRows.Count - 1;
        public bool IsEmpty => visibleRows.Count == 0;
        public int RowCount => visibleRows.Count;
        public int DataRowCount => visibleRows.Count;
        public int SelectedRowsCount => GetSelectedRows().Length;
        /// <summary>
        /// Always 0 in this stub, even when columns have a GroupIndex. Such columns only lead the
        /// sort order in RefreshData, and no group rows exist. In DevExpress, GroupCount counts the
        /// grouped columns and group rows get negative handles.
        /// </summary>
        public int GroupCount => 0;
        public int SortedColumnsCount => Columns.Count(c => c.SortOrder != ColumnSortOrder.None);
        public int TopRowIndex { get => GridControl?.Grid.FirstDisplayedScrollingRowIndex ?? 0; set { var g = GridControl?.Grid; if (g != null && value >= 0 && value < g.RowCount) g.FirstDisplayedScrollingRowIndex = value; } }
        /// <summary>
        /// In this stub this returns the bound list itself rather than a data controller object, so
        /// only IList members can be used on it.
        /// </summary>
        public IList DataController => ListRows();
        public GridColumn FocusedColumn
        {
            get => focusedColumn;
            set
            {
                if (focusedColumn == value) return;
                var prev = focusedColumn; focusedColumn = value;
                var g = GridControl?.Grid;
                if (g != null && value != null && IsDataRow(focusedRowHandle)) { var gc = g.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == value); if (gc != null) { syncing = true; try { g.CurrentCell = g.Rows[focusedRowHandle].Cells[gc.Index]; } catch (InvalidOperationException) { } finally { syncing = false; } } }
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, value));
            }
        }
        public object FocusedValue => GetRowCellValue(focusedRowHandle, focusedColumn);
        public int FocusedRowHandle
        {
            get => focusedRowHandle;
            set
            {
                if (value != GridControl.InvalidRowHandle && value != GridControl.NewItemRowHandle && value != GridControl.AutoFilterRowHandle)
                    value = visibleRows.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(visibleRows.Count - 1, value));
                SetFocusedRow(value, true);
            }
        }
        void SetFocusedRow(int value, bool moveGrid)
        {
            if (focusedRowHandle == value) return;
            var prev = focusedRowHandle;
            focusedRowHandle = value;
            if (!OptionsSelection.MultiSelect) { selected.Clear(); if (IsDataRow(value)) selected.Add(value); }
            var g = GridControl?.Grid;
            if (moveGrid && g != null && IsDataRow(value) && value < g.RowCount)
            {
                syncing = true;
                try
                {
                    var col = g.CurrentCell?.ColumnIndex ?? FirstVisibleGridColumn(g);
                    if (col >= 0) { g.CurrentCell = g.Rows[value].Cells[col]; if (!OptionsSelection.MultiSelect) { g.ClearSelection(); g.Rows[value].Selected = true; } }
                }
                catch (InvalidOperationException) { }
                finally { syncing = false; }
            }
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, value));
            FocusedRowObjectChanged?.Invoke(this, new FocusedRowObjectChangedEventArgs(value, GetRow(value)));
            if (!OptionsSelection.MultiSelect) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, value));
        }
        static int FirstVisibleGridColumn(DataGridView g) { foreach (DataGridViewColumn c in g.Columns) if (c.Visible) return c.Index; return -1; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowObjectEventHandler RowUpdated;
        public event ColumnEventHandler ColumnWidthChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event ValidateRowEventHandler ValidateRow;
        public event InitNewRowEventHandler InitNewRow;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler DataSourceChanged;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        public event DevExpress.Data.CustomSummaryEventHandler CustomSummaryCalculate;
        public event EventHandler Layout;
        public event EventHandler RowCountChanged;
        internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); if (!e.Handled) GridControl?.RaiseProcessGridKey(e); if (!e.Handled && e.Control && e.KeyCode == Keys.F && OptionsFind.AllowFindPanel) { ShowFindPanel(); e.Handled = true; } }
        internal void RaiseKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);
        internal void RaiseKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);
        internal virtual void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        internal void RaiseMouseMove(MouseEventArgs e) => MouseMove?.Invoke(this, e);
        internal void RaiseGotFocus() => GotFocus?.Invoke(this, EventArgs.Empty);
        internal void RaiseLostFocus() => LostFocus?.Invoke(this, EventArgs.Empty);

        // ---- data ----
        public IList ListRows() => DataHelper.AsList(GridControl?.DataSource);
        internal object GetListRow(int listIndex) { var l = ListRows(); return listIndex >= 0 && listIndex < l.Count ? l[listIndex] : null; }
        public int GetDataSourceRowIndex(int rowHandle) => IsDataRow(rowHandle) ? visibleRows[rowHandle] : -1;
        public int GetRowHandle(int dataSourceIndex) { var i = visibleRows.IndexOf(dataSourceIndex); return i >= 0 ? i : GridControl.InvalidRowHandle; }
        /// <summary>
        /// The trailing args are ignored in this stub; only an exact match via
        /// DataHelper.ValuesEqual on the visible rows is searched.
        /// </summary>
        public int LocateByValue(string fieldName, object value, params object[] args) { for (int i = 0; i < visibleRows.Count; i++) if (DataHelper.ValuesEqual(GetRowCellValue(i, fieldName), value)) return i; return GridControl.InvalidRowHandle; }
        public int LocateByValue(int startRowHandle, GridColumn column, object value) { for (int i = Math.Max(0, startRowHandle); i < visibleRows.Count; i++) if (DataHelper.ValuesEqual(GetRowCellValue(i, column), value)) return i; return GridControl.InvalidRowHandle; }
        public object GetRow(int rowHandle) => IsDataRow(rowHandle) ? GetListRow(visibleRows[rowHandle]) : null;
        public object GetFocusedRow() => GetRow(focusedRowHandle);
        public DataRow GetDataRow(int rowHandle) { var r = GetRow(rowHandle); return r is DataRowView v ? v.Row : r as DataRow; }
        public object GetRowCellValue(int rowHandle, string fieldName) { var c = Columns.ColumnByFieldName(fieldName); return c != null ? GetRowCellValue(rowHandle, c) : DataHelper.GetValue(GetRow(rowHandle), fieldName); }
        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : CellValue(GetDataSourceRowIndex(rowHandle), GetRow(rowHandle), column);
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) { var c = Columns.ColumnByFieldName(fieldName); var r = GetListRow(listSourceRowIndex); return c != null ? CellValue(listSourceRowIndex, r, c) : DataHelper.GetValue(r, fieldName); }
        public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column) => CellValue(listSourceRowIndex, GetListRow(listSourceRowIndex), column);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(focusedRowHandle, fieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(focusedRowHandle, column);
        public string GetFocusedRowCellDisplayText(string fieldName) => GetRowCellDisplayText(focusedRowHandle, fieldName);
        public string GetFocusedRowCellDisplayText(GridColumn column) => GetRowCellDisplayText(focusedRowHandle, column);
        public string GetFocusedDisplayText() => GetRowCellDisplayText(focusedRowHandle, focusedColumn);
        internal object CellValue(int listIndex, object row, GridColumn column)
        {
            if (row == null || column == null) return null;
            if (column.UnboundType != UnboundColumnType.Bound || (!string.IsNullOrEmpty(column.FieldName) && !HasField(row, column.FieldName)))
            {
                if (CustomUnboundColumnData == null) return unboundValues.TryGetValue((row, column.FieldName), out var uv) ? uv : (column.UnboundType == UnboundColumnType.Bound ? DataHelper.GetValue(row, column.FieldName) : null);
                var e = new CustomColumnDataEventArgs(column, listIndex, unboundValues.TryGetValue((row, column.FieldName), out var sv) ? sv : null, true, row);
                CustomUnboundColumnData(this, e);
                return e.Value;
            }
            return DataHelper.GetValue(row, column.FieldName);
        }
        static bool HasField(object row, string field)
        {
            if (row is DataRowView v) return v.Row.Table.Columns.Contains(field);
            if (row is DataRow r) return r.Table.Columns.Contains(field);
            if (field.Contains(".")) return true;
            return TypeDescriptor.GetProperties(row).Find(field, true) != null || row.GetType().GetField(field) != null;
        }
        internal Type GetColumnType(GridColumn c)
        {
            switch (c.UnboundType)
            {
                case UnboundColumnType.Boolean: return typeof(bool);
                case UnboundColumnType.DateTime: return typeof(DateTime);
                case UnboundColumnType.Decimal: return typeof(decimal);
                case UnboundColumnType.Integer: return typeof(int);
                case UnboundColumnType.String: return typeof(string);
                case UnboundColumnType.Object: return typeof(object);
            }
            return DataHelper.GetFieldType(GridControl?.DataSource, c.FieldName) ?? typeof(object);
        }
        public void SetRowCellValue(int rowHandle, string fieldName, object value) { var c = Columns.ColumnByFieldName(fieldName); if (c != null) SetRowCellValue(rowHandle, c, value); else { DataHelper.SetValue(GetRow(rowHandle), fieldName, value); RefreshRow(rowHandle); } }
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null) return;
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            settingValue = true;
            try
            {
                bool done = column.UnboundType == UnboundColumnType.Bound && DataHelper.SetValue(row, column.FieldName, value);
                if (!done)
                {
                    unboundValues[(row, column.FieldName)] = value;
                    CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, GetDataSourceRowIndex(rowHandle), value, false, row));
                }
            }
            finally { settingValue = false; }
            RefreshRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            UpdateSummaries();
        }
        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(focusedRowHandle, fieldName, value);
        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(focusedRowHandle, column, value);
        public string GetRowCellDisplayText(int rowHandle, string fieldName) { var c = Columns.ColumnByFieldName(fieldName); return c != null ? GetRowCellDisplayText(rowHandle, c) : Convert.ToString(GetRowCellValue(rowHandle, fieldName)); }
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => DisplayText(rowHandle, column, GetRowCellValue(rowHandle, column));
        internal string DisplayText(int rowHandle, GridColumn column, object value)
        {
            string t;
            if (column.ColumnEdit != null && !(column.ColumnEdit is RepositoryItemTextEdit && column.ColumnEdit.GetType() == typeof(RepositoryItemTextEdit)) && !(column.ColumnEdit is RepositoryItemMemoEdit)) t = column.ColumnEdit.GetDisplayText(value);
            else if (value == null || value is DBNull) t = "";
            else if (column.DisplayFormat.FormatType != FormatType.None || !string.IsNullOrEmpty(column.DisplayFormat.FormatString)) t = column.DisplayFormat.GetDisplayText(value);
            else if (column.ColumnEdit != null) t = column.ColumnEdit.GetDisplayText(value);
            else t = value is DateTime d ? (d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : d.ToString("g")) : Convert.ToString(value);
            if (CustomColumnDisplayText != null) { var e = new CustomColumnDisplayTextEventArgs(rowHandle, column, value, t, GetDataSourceRowIndex(rowHandle)); CustomColumnDisplayText(this, e); t = e.DisplayText; }
            return t;
        }

        // ---- selection ----
        public int[] GetSelectedRows()
        {
            if (!OptionsSelection.MultiSelect) return IsDataRow(focusedRowHandle) ? new[] { focusedRowHandle } : new int[0];
            var g = GridControl?.Grid;
            if (g != null && g.RowCount == visibleRows.Count) { selected.Clear(); foreach (DataGridViewRow r in g.SelectedRows) selected.Add(r.Index); foreach (DataGridViewCell c in g.SelectedCells) selected.Add(c.RowIndex); }
            return selected.Where(IsDataRow).OrderBy(i => i).ToArray();
        }
        public bool IsRowSelected(int rowHandle) => GetSelectedRows().Contains(rowHandle);
        public void SelectRow(int rowHandle) { if (!IsDataRow(rowHandle)) return; selected.Add(rowHandle); var g = GridControl?.Grid; if (g != null && rowHandle < g.RowCount) g.Rows[rowHandle].Selected = true; SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Add, rowHandle)); }
        public void UnselectRow(int rowHandle) { selected.Remove(rowHandle); var g = GridControl?.Grid; if (g != null && IsDataRow(rowHandle) && rowHandle < g.RowCount) g.Rows[rowHandle].Selected = false; SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Remove, rowHandle)); }
        public void SelectRange(int start, int end) { for (int i = Math.Min(start, end); i <= Math.Max(start, end); i++) SelectRow(i); }
        public void ClearSelection() { selected.Clear(); GridControl?.Grid.ClearSelection(); SelectionChanged?.Invoke(this, new SelectionChangedEventArgs()); }
        public void SelectAll() { for (int i = 0; i < visibleRows.Count; i++) selected.Add(i); GridControl?.Grid.SelectAll(); SelectionChanged?.Invoke(this, new SelectionChangedEventArgs()); }

        // ---- navigation / editing ----
        public void MoveFirst() => FocusedRowHandle = 0;
        public void MoveLast() => FocusedRowHandle = visibleRows.Count - 1;
        public void MoveNext() => FocusedRowHandle = focusedRowHandle + 1;
        public void MovePrev() => FocusedRowHandle = focusedRowHandle - 1;
        public void MakeRowVisible(int rowHandle) { var g = GridControl?.Grid; if (g != null && IsDataRow(rowHandle) && rowHandle < g.RowCount && !g.Rows[rowHandle].Displayed) try { g.FirstDisplayedScrollingRowIndex = rowHandle; } catch (InvalidOperationException) { } }
        public void MakeRowVisible(int rowHandle, bool invalidate) => MakeRowVisible(rowHandle);
        public void ShowEditor() { if (ShowingEditorAllowed()) GridControl?.Grid.BeginEdit(true); }
        internal bool ShowingEditorAllowed() { if (ShowingEditor == null) return true; var e = new CancelEventArgs(); ShowingEditor(this, e); return !e.Cancel; }
        internal void RaiseShownEditor() => ShownEditor?.Invoke(this, EventArgs.Empty);
        internal void RaiseHiddenEditor() => HiddenEditor?.Invoke(this, EventArgs.Empty);
        internal bool RaiseValidatingEditor(ref object value, out string error)
        {
            error = null;
            if (ValidatingEditor == null) return true;
            var e = new BaseContainerValidateEditorEventArgs(value); ValidatingEditor(this, e); value = e.Value; error = e.ErrorText; return e.Valid;
        }
        public void HideEditor() { GridControl?.Grid.EndEdit(); }
        public void CloseEditor() { GridControl?.Grid.EndEdit(); }
        public bool PostEditor() { return GridControl?.Grid.EndEdit() ?? true; }
        public bool UpdateCurrentRow()
        {
            PostEditor();
            var row = GetFocusedRow();
            if (ValidateRow != null) { var v = new ValidateRowEventArgs(focusedRowHandle, row); ValidateRow(this, v); if (!v.Valid) return false; }
            if (row is DataRowView drv && drv.IsEdit) drv.EndEdit();
            if (row != null) RowUpdated?.Invoke(this, new RowObjectEventArgs(focusedRowHandle, row));
            return true;
        }
        public void AddNewRow()
        {
            var l = ListRows();
            object added = null;
            if (l is IBindingList bl && bl.AllowNew) added = bl.AddNew();
            else if (l is DataView dv) added = dv.AddNew();
            // In this stub the new item is committed at once with EndEdit and becomes an ordinary
            // data row with a non-negative handle. InitNewRow then receives that handle. In
            // DevExpress, AddNewRow focuses the new item row (NewItemRowHandle), and the item is
            // committed only when that row is updated.
            if (added is IEditableObject eo) eo.EndEdit();
            RefreshData();
            var idx = l.IndexOf(added);
            var h = GetRowHandle(idx);
            if (h >= 0) { FocusedRowHandle = h; InitNewRow?.Invoke(this, new InitNewRowEventArgs(h)); }
        }
        public void DeleteRow(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row == null) return;
            if (row is DataRowView drv) drv.Delete();
            else { var l = ListRows(); if (!l.IsFixedSize && !l.IsReadOnly) l.Remove(row); }
            RefreshData();
        }
        public void RefreshRow(int rowHandle) { var g = GridControl?.Grid; if (g != null && IsDataRow(rowHandle) && rowHandle < g.RowCount) g.InvalidateRow(rowHandle); }
        public void InvalidateRow(int rowHandle) => RefreshRow(rowHandle);
        public void ClearColumnsFilter() { foreach (var c in Columns) c.FilterInfo = null; ActiveFilterString = ""; }
        public void ClearSorting() { foreach (var c in Columns) c.SortOrder = ColumnSortOrder.None; SortInfo.Clear(); RefreshData(); }
        public void ShowFindPanel() { OptionsFind.AlwaysVisible = true; GridControl?.ShowFindBox(this); }
        public void ApplyFindFilter(string text) { FindFilterText = text ?? ""; RefreshData(); }
        public void BestFitColumns() { GridControl?.Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells); }
        public void BestFitColumns(bool all) => BestFitColumns();
        internal void BestFitColumn(GridColumn c) { var g = GridControl?.Grid; var gc = g?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == c); if (gc != null) g.AutoResizeColumn(gc.Index); }
        public void PopulateColumns() => PopulateColumns(GridControl?.DataSource);
        public void PopulateColumns(object ds)
        {
            Columns.Clear();
            int i = 0;
            foreach (var n in DataHelper.FieldNames(ds)) { var c = new GridColumn { FieldName = n, Name = "col" + n, Caption = n }; Columns.Add(c); c.VisibleIndex = i++; }
        }
        public IList<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        public IList<GridColumn> GroupedColumns => Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
        public void CopyToClipboard()
        {
            var sb = new System.Text.StringBuilder();
            foreach (var h in GetSelectedRows()) sb.AppendLine(string.Join("\t", VisibleColumns.Select(c => GetRowCellDisplayText(h, c))));
            if (sb.Length > 0) Clipboard.SetText(sb.ToString());
        }

        internal void EnsureColumns()
        {
            if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns && GridControl?.DataSource != null) PopulateColumns();
        }
        internal virtual void OnDataSourceChanged() { EnsureColumns(); RefreshData(); DataSourceChanged?.Invoke(this, EventArgs.Empty); }
        internal void RaiseColumnWidthChanged(GridColumn c) => ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(c));
        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) => CustomDrawCell?.Invoke(this, e);
        internal bool HasCustomDrawCell => CustomDrawCell != null;

        /// <summary>Filter (ActiveFilterString, column filters, find text) and sort the source rows into visibleRows.</summary>
        public override void RefreshData()
        {
            var gc = GridControl;
            if (gc == null || gc.IsUpdating) return;
            var l = ListRows();
            var keepRow = GetFocusedRow();
            var rows = new List<int>();
            Func<object, bool> filter = activeFilterEnabled ? FilterParser.Parse(activeFilterString, this) : null;
            var colFilters = Columns.Where(c => !string.IsNullOrEmpty(c.FilterInfo.FilterString)).Select(c => FilterParser.Parse(c.FilterInfo.FilterString, this)).Where(f => f != null).ToList();
            var find = FindFilterText;
            var findCols = VisibleColumns;
            for (int i = 0; i < l.Count; i++)
            {
                var r = l[i];
                if (filter != null && !filter(r)) continue;
                if (colFilters.Any(f => !f(r))) continue;
                if (!string.IsNullOrEmpty(find) && !findCols.Any(c => (DisplayText(-1, c, CellValue(i, r, c)) ?? "").IndexOf(find, StringComparison.CurrentCultureIgnoreCase) >= 0)) continue;
                rows.Add(i);
            }
            // Grouped columns only sort here, ahead of the sorted columns; no group rows are
            // created. DevExpress groups the rows into collapsible group rows.
            var sortCols = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).Concat(Columns.Where(c => c.GroupIndex < 0 && c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex)).ToList();
            foreach (var si in SortInfo) if (!sortCols.Contains(si.Column)) { si.Column.SortOrder = si.SortOrder; sortCols.Add(si.Column); }
            if (sortCols.Count > 0)
            {
                rows.Sort((a, b) =>
                {
                    foreach (var c in sortCols)
                    {
                        var va = CellValue(a, l[a], c); var vb = CellValue(b, l[b], c);
                        int res;
                        var order = c.SortOrder == ColumnSortOrder.None ? ColumnSortOrder.Ascending : c.SortOrder;
                        if (c.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
                        {
                            var e = new CustomColumnSortEventArgs(c, va, vb, a, b, order) { View = this };
                            CustomColumnSort(this, e);
                            if (e.Handled) { res = e.Result; if (res != 0) return order == ColumnSortOrder.Descending ? -res : res; continue; }
                        }
                        if (c.SortMode == ColumnSortMode.DisplayText) res = string.Compare(DisplayText(-1, c, va), DisplayText(-1, c, vb), StringComparison.CurrentCulture);
                        else res = CompareValues(va, vb);
                        if (res != 0) return order == ColumnSortOrder.Descending ? -res : res;
                    }
                    return a.CompareTo(b);
                });
            }
            visibleRows = rows;
            selected.RemoveWhere(h => h >= rows.Count);
            gc.RenderRows(this);
            int newFocus = GridControl.InvalidRowHandle;
            if (keepRow != null) { var idx = l.IndexOf(keepRow); var h = rows.IndexOf(idx); if (h >= 0) newFocus = h; }
            if (newFocus == GridControl.InvalidRowHandle && rows.Count > 0) newFocus = IsDataRow(focusedRowHandle) ? focusedRowHandle : 0;
            if (newFocus != focusedRowHandle) SetFocusedRow(newFocus, true);
            else if (IsDataRow(newFocus)) { syncing = true; try { var g = gc.Grid; var col = FirstVisibleGridColumn(g); if (col >= 0 && newFocus < g.RowCount && g.CurrentCell?.RowIndex != newFocus) g.CurrentCell = g.Rows[newFocus].Cells[col]; } catch (InvalidOperationException) { } finally { syncing = false; } }
            UpdateSummaries();
            RowCountChanged?.Invoke(this, EventArgs.Empty);
        }
        internal static int CompareValues(object a, object b)
        {
            if (a is DBNull) a = null; if (b is DBNull) b = null;
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            if (a is IComparable ca && a.GetType() == b.GetType()) return ca.CompareTo(b);
            try { return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)); } catch (Exception) { }
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        /// <summary>Computes every column summary over the visible rows and shows them in the footer.</summary>
        internal void UpdateSummaries()
        {
            var l = ListRows();
            var parts = new List<string>();
            foreach (var c in Columns)
                foreach (var s in c.Summary)
                {
                    if (s.SummaryType == SummaryItemType.None) continue;
                    var col = string.IsNullOrEmpty(s.FieldName) || s.FieldName == c.FieldName ? c : (Columns.ColumnByFieldName(s.FieldName) ?? c);
                    s.SummaryValue = Summarize(s, col, l);
                    var t = s.SummaryText;
                    if (!string.IsNullOrEmpty(t)) parts.Add((c.Caption ?? "") + ": " + t);
                }
            if (GridControl != null)
            {
                // The footer in this stub is one label holding "Caption: text" parts joined by
                // three spaces. It is shown only when ShowFooter is set and some summary text
                // exists. DevExpress draws each summary in the footer cell under its own column.
                GridControl.Footer.Text = string.Join("   ", parts);
                GridControl.Footer.Visible = OptionsView.ShowFooter && parts.Count > 0;
            }
        }
        object Summarize(GridSummaryItem s, GridColumn col, IList l)
        {
            if (s.SummaryType == SummaryItemType.Custom)
            {
                if (CustomSummaryCalculate == null) return null;
                var e = new CustomSummaryEventArgs(GridControl.InvalidRowHandle, null, s, CustomSummaryProcess.Start);
                CustomSummaryCalculate(this, e);
                for (int h = 0; h < visibleRows.Count; h++)
                {
                    e.SummaryProcess = CustomSummaryProcess.Calculate; e.RowHandle = h; e.Row = l[visibleRows[h]]; e.FieldValue = CellValue(visibleRows[h], e.Row, col);
                    CustomSummaryCalculate(this, e);
                }
                e.SummaryProcess = CustomSummaryProcess.Finalize; e.RowHandle = GridControl.InvalidRowHandle; e.Row = null; e.FieldValue = null;
                CustomSummaryCalculate(this, e);
                return e.TotalValue;
            }
            if (s.SummaryType == SummaryItemType.Count) return visibleRows.Count;
            var vals = visibleRows.Select(i => CellValue(i, l[i], col)).Where(v => v != null && !(v is DBNull)).ToList();
            if (s.SummaryType == SummaryItemType.Min) return vals.Count == 0 ? null : vals.OrderBy(v => v, Comparer<object>.Create(CompareValues)).First();
            if (s.SummaryType == SummaryItemType.Max) return vals.Count == 0 ? null : vals.OrderBy(v => v, Comparer<object>.Create(CompareValues)).Last();
            decimal sum = 0; int n = 0;
            foreach (var v in vals) { try { sum += Convert.ToDecimal(v); n++; } catch (Exception) { } }
            if (s.SummaryType == SummaryItemType.Average) return n == 0 ? (object)null : sum / n;
            return sum;
        }

        internal void Attach(GridControl gc) { GridControl = gc; gc.BindView(this); EnsureColumns(); RefreshData(); }
        internal void Detach() { GridControl?.UnbindView(this); }
        public override void LayoutChanged() { if (IsLoading) return; var gc = GridControl; if (gc != null && gc.MainView == this && !gc.IsUpdating) gc.BuildColumns(this); }
        internal bool Syncing => syncing;
        internal void OnGridCurrentCellChanged(int row, GridColumn col)
        {
            if (syncing) return;
            if (col != null && col != focusedColumn) { var prev = focusedColumn; focusedColumn = col; FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, col)); }
            if (row >= 0 && row != focusedRowHandle) SetFocusedRow(row, false);
        }
        internal void OnGridSelectionChanged() { if (!syncing && OptionsSelection.MultiSelect) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs()); }

        internal void ExportToCsv(string path)
        {
            var cols = VisibleColumns;
            var sb = new System.Text.StringBuilder();
            sb.AppendLine(string.Join(";", cols.Select(c => Csv(c.Caption))));
            for (int h = 0; h < RowCount; h++) sb.AppendLine(string.Join(";", cols.Select(c => Csv(GetRowCellDisplayText(h, c)))));
            System.IO.File.WriteAllText(path, sb.ToString(), System.Text.Encoding.UTF8);
        }
        static string Csv(string s) { s = s ?? ""; return s.IndexOfAny(new[] { ';', '"', '\n' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s; }
        /// <summary>
        /// In this stub this writes CSV text, not an XLSX workbook as DevExpress does.
        /// </summary>
        internal void ExportToXlsx(string path) => ExportToCsv(path);
        internal void ExportToRtf(string path)
        {
            var cols = VisibleColumns;
            var sb = new System.Text.StringBuilder(@"{\rtf1\ansi ");
            sb.Append(Rtf(string.Join(" | ", cols.Select(c => c.Caption)))).Append(@"\par ");
            for (int h = 0; h < RowCount; h++) sb.Append(Rtf(string.Join(" | ", cols.Select(c => GetRowCellDisplayText(h, c))))).Append(@"\par ");
            System.IO.File.WriteAllText(path, sb.Append("}").ToString());
        }
        static string Rtf(string s) => string.Concat((s ?? "").Select(ch => ch == '\\' || ch == '{' || ch == '}' ? "\\" + ch : ch > 127 ? "\\u" + (int)ch + "?" : ch.ToString()));
        internal void ExportToHtml(string path)
        {
            var cols = VisibleColumns;
            var sb = new System.Text.StringBuilder("<html><body><table border=1><tr>");
            foreach (var c in cols) sb.Append("<th>").Append(System.Net.WebUtility.HtmlEncode(c.Caption)).Append("</th>");
            sb.Append("</tr>");
            for (int h = 0; h < RowCount; h++) { sb.Append("<tr>"); foreach (var c in cols) sb.Append("<td>").Append(System.Net.WebUtility.HtmlEncode(GetRowCellDisplayText(h, c))).Append("</td>"); sb.Append("</tr>"); }
            sb.Append("</table></body></html>");
            System.IO.File.WriteAllText(path, sb.ToString(), System.Text.Encoding.UTF8);
        }
        internal System.Drawing.Printing.PrintDocument CreatePrintDocument()
        {
            var cols = VisibleColumns;
            var lines = new List<string> { string.Join(" | ", cols.Select(c => c.Caption)) };
            for (int h = 0; h < RowCount; h++) lines.Add(string.Join(" | ", cols.Select(c => GetRowCellDisplayText(h, c))));
            return DevExpress.XtraPrinting.TextPrintDocument.Create(ViewCaption, lines);
        }
        internal void ExportToPdf(string path) => DevExpress.XtraPrinting.TextPrintDocument.SaveText(path, CreatePrintDocument());
        /// <summary>
        /// In this stub this opens the WinForms PrintPreviewDialog over plain lines of captions and
        /// display texts joined by " | ". DevExpress opens its own print preview of the rendered
        /// grid.
        /// </summary>
        internal void ShowPrintPreview() { using (var d = new PrintPreviewDialog { Document = CreatePrintDocument() }) d.ShowDialog(); }
        internal void Print() => CreatePrintDocument().Print();
        public void ShowRibbonPrintPreview() => ShowPrintPreview();
        public void ExportToXls(string path) => ExportToCsv(path);
    }

    public class FocusedRowObjectChangedEventArgs : EventArgs
    {
        public FocusedRowObjectChangedEventArgs(int rowHandle, object row) { FocusedRowHandle = rowHandle; Row = row; }
        public int FocusedRowHandle { get; }
        public int RowHandle => FocusedRowHandle;
        public object Row { get; }
    }
    public delegate void FocusedRowObjectChangedEventHandler(object sender, FocusedRowObjectChangedEventArgs e);

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder order) { Column = column; SortOrder = order; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }
    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        public void ClearAndAddRange(GridColumnSortInfo[] items) { Clear(); AddRange(items); }
        /// <summary>
        /// The groupCount argument is ignored in this stub. DevExpress groups by the first
        /// groupCount entries and sorts by the rest.
        /// </summary>
        public void ClearAndAddRange(GridColumnSortInfo[] items, int groupCount) => ClearAndAddRange(items);
    }
    public class ViewFilter
    {
        readonly ColumnView view;
        internal ViewFilter(ColumnView v) { view = v; }
        public bool IsEmpty => string.IsNullOrEmpty(view.ActiveFilterString);
        public void Clear() => view.ActiveFilterString = "";
        public string Expression => view.ActiveFilterString;
        public override string ToString() => view.ActiveFilterString;
    }

    /// <summary>Evaluates the simple filter strings the code sets: [Field] op value joined by And/Or, Not, In, Contains/StartsWith/EndsWith, Like, IsNull.</summary>
    internal static class FilterParser
    {
        public static Func<object, bool> Parse(string text, ColumnView view)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            var toks = Tokenize(text);
            int pos = 0;
            try { var f = ParseOr(toks, ref pos, view); return f; } catch (Exception) { return null; }
        }
        static List<string> Tokenize(string s)
        {
            var t = new List<string>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '[') { int j = s.IndexOf(']', i); t.Add(s.Substring(i, j - i + 1)); i = j + 1; continue; }
                if (c == '\'') { var sb = new System.Text.StringBuilder("'"); i++; while (i < s.Length) { if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; } sb.Append(s[i++]); } t.Add(sb.ToString()); continue; }
                if (c == '#') { int j = s.IndexOf('#', i + 1); t.Add(s.Substring(i, j - i + 1)); i = j + 1; continue; }
                if ("()," .IndexOf(c) >= 0) { t.Add(c.ToString()); i++; continue; }
                if ("<>=!".IndexOf(c) >= 0) { int j = i + 1; while (j < s.Length && "<>=".IndexOf(s[j]) >= 0) j++; t.Add(s.Substring(i, j - i)); i = j; continue; }
                { int j = i; while (j < s.Length && !char.IsWhiteSpace(s[j]) && "()[],'<>=!#".IndexOf(s[j]) < 0) j++; if (j == i) j++; t.Add(s.Substring(i, j - i)); i = j; }
            }
            return t;
        }
        static bool Is(List<string> t, int p, string w) => p < t.Count && string.Equals(t[p], w, StringComparison.OrdinalIgnoreCase);
        static Func<object, bool> ParseOr(List<string> t, ref int p, ColumnView v)
        {
            var a = ParseAnd(t, ref p, v);
            while (Is(t, p, "Or") || Is(t, p, "||")) { p++; var b = ParseAnd(t, ref p, v); var x = a; a = r => x(r) || b(r); }
            return a;
        }
        static Func<object, bool> ParseAnd(List<string> t, ref int p, ColumnView v)
        {
            var a = ParseNot(t, ref p, v);
            while (Is(t, p, "And") || Is(t, p, "&&")) { p++; var b = ParseNot(t, ref p, v); var x = a; a = r => x(r) && b(r); }
            return a;
        }
        static Func<object, bool> ParseNot(List<string> t, ref int p, ColumnView v)
        {
            if (Is(t, p, "Not") || Is(t, p, "!")) { p++; var a = ParseNot(t, ref p, v); return r => !a(r); }
            return ParsePrimary(t, ref p, v);
        }
        static Func<object, object> Field(string tok, ColumnView v)
        {
            var name = tok.Trim('[', ']');
            return r => { var c = v.Columns.ColumnByFieldName(name); var l = v.ListRows(); return c != null ? v.CellValue(l.IndexOf(r), r, c) : DataHelper.GetValue(r, name); };
        }
        static object Literal(string tok)
        {
            if (tok.StartsWith("'")) return tok.Substring(1);
            if (tok.StartsWith("#")) return DateTime.Parse(tok.Trim('#'), System.Globalization.CultureInfo.InvariantCulture);
            if (string.Equals(tok, "true", StringComparison.OrdinalIgnoreCase)) return true;
            if (string.Equals(tok, "false", StringComparison.OrdinalIgnoreCase)) return false;
            if (string.Equals(tok, "null", StringComparison.OrdinalIgnoreCase)) return null;
            var num = tok.TrimEnd('m', 'M', 'd', 'D', 'f', 'F', 'L', 'l');
            if (decimal.TryParse(num, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var d)) return d;
            return tok;
        }
        static Func<object, object> Operand(List<string> t, ref int p, ColumnView v)
        {
            var tok = t[p++];
            if (tok.StartsWith("[")) return Field(tok, v);
            var lit = Literal(tok);
            return r => lit;
        }
        static int Cmp(object a, object b)
        {
            if (a is DBNull) a = null;
            if (a != null && b != null && a.GetType() != b.GetType())
            {
                try { if (a is DateTime) b = Convert.ToDateTime(b); else if (a is string) b = Convert.ToString(b); else if (a is bool) b = Convert.ToBoolean(b); else if (a is Enum) b = Enum.ToObject(a.GetType(), Convert.ToInt32(b)); else { a = Convert.ToDecimal(a); b = Convert.ToDecimal(b); } }
                catch (Exception) { a = a.ToString(); b = b.ToString(); }
            }
            return ColumnView.CompareValues(a, b);
        }
        static Func<object, bool> ParsePrimary(List<string> t, ref int p, ColumnView v)
        {
            if (Is(t, p, "(")) { p++; var e = ParseOr(t, ref p, v); p++; return e; }
            var fn = t[p];
            foreach (var name in new[] { "Contains", "StartsWith", "EndsWith", "IsNullOrEmpty" })
                if (Is(t, p, name) && Is(t, p + 1, "("))
                {
                    p += 2; var a = Operand(t, ref p, v); Func<object, object> b = null;
                    if (Is(t, p, ",")) { p++; b = Operand(t, ref p, v); }
                    p++;
                    var n = name;
                    return r =>
                    {
                        var s = Convert.ToString(a(r)) ?? ""; var q = Convert.ToString(b?.Invoke(r)) ?? "";
                        switch (n) { case "Contains": return s.IndexOf(q, StringComparison.CurrentCultureIgnoreCase) >= 0; case "StartsWith": return s.StartsWith(q, StringComparison.CurrentCultureIgnoreCase); case "EndsWith": return s.EndsWith(q, StringComparison.CurrentCultureIgnoreCase); default: return s.Length == 0; }
                    };
                }
            var left = Operand(t, ref p, v);
            if (Is(t, p, "Is")) { p++; bool not = false; if (Is(t, p, "Not")) { not = true; p++; } p++; return r => { var x = left(r); var isNull = x == null || x is DBNull; return not ? !isNull : isNull; }; }
            bool neg = false;
            if (Is(t, p, "Not")) { neg = true; p++; }
            if (Is(t, p, "In"))
            {
                p += 2; var items = new List<Func<object, object>>();
                while (!Is(t, p, ")")) { if (Is(t, p, ",")) { p++; continue; } items.Add(Operand(t, ref p, v)); }
                p++;
                return r => { var x = left(r); var hit = items.Any(i => Cmp(x, i(r)) == 0); return neg ? !hit : hit; };
            }
            if (Is(t, p, "Like"))
            {
                p++; var pat = Operand(t, ref p, v);
                return r =>
                {
                    var rx = "^" + System.Text.RegularExpressions.Regex.Escape(Convert.ToString(pat(r)) ?? "").Replace("%", ".*").Replace("_", ".") + "$";
                    var hit = System.Text.RegularExpressions.Regex.IsMatch(Convert.ToString(left(r)) ?? "", rx, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    return neg ? !hit : hit;
                };
            }
            if (Is(t, p, "Between"))
            {
                p += 2; var lo = Operand(t, ref p, v); p++; var hi = Operand(t, ref p, v); p++;
                return r => { var x = left(r); return Cmp(x, lo(r)) >= 0 && Cmp(x, hi(r)) <= 0; };
            }
            if (p >= t.Count || Is(t, p, "And") || Is(t, p, "Or") || Is(t, p, ")")) return r => Convert.ToBoolean(left(r) ?? false);
            var op = t[p++].ToLowerInvariant();
            var right = Operand(t, ref p, v);
            switch (op)
            {
                case "=": case "==": return r => Cmp(left(r), right(r)) == 0;
                case "<>": case "!=": return r => Cmp(left(r), right(r)) != 0;
                case "<": return r => Cmp(left(r), right(r)) < 0;
                case "<=": return r => Cmp(left(r), right(r)) <= 0;
                case ">": return r => Cmp(left(r), right(r)) > 0;
                case ">=": return r => Cmp(left(r), right(r)) >= 0;
            }
            return r => true;
        }
    }
}
