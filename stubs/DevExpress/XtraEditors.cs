// Stand-in for the DevExpress WinForms suite: DevExpress.XtraEditors (+ .Controls, .Repository, .Mask,
// .DXErrorProvider, .Calendar). Each editor is a WinForms control hosting the matching standard control
// (TextBox, ComboBox, CheckBox, DateTimePicker, NumericUpDown, PictureBox, ProgressBar) with EditValue and
// Properties on top. Only the members this project calls. Not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Imitates the DevExpress XtraEditors by wrapping standard WinForms controls. Each BaseEdit
    /// creates a RepositoryItem to hold its settings and hosts one inner control. Values flow both
    /// ways: user input goes through SetValueFromInner into EditValue, and EditValue changes come
    /// back through ShowValue, with flags that stop the two paths from looping. A property change
    /// on the RepositoryItem raises PropertiesChanged, which makes the owning editor reapply its
    /// appearance, read-only state and control-specific settings. Lookup editors read their rows
    /// through DataHelper from DataTables, views, lists or plain objects. Skins, HTML text and most
    /// look-and-feel settings are stored but never drawn.
    /// </summary>
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Undo, Redo, Combo, Delete, Search, OK, Plus, Minus, DropDown, SpinUp, SpinDown, SpinRight, SpinLeft, Clear, Separator }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ProgressViewStyle { Broken, Solid }
    public enum BestFitMode { None, Full, BestFit, BestFitResizePopup }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSearch }
    public enum ShowDropDown { Never, SingleClick, DoubleClick }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption) : this(kind) { Caption = caption; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, object alignment, Image image) : this(kind, caption) { Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; Image = image; }
        public ButtonPredefines Kind { get; set; } = ButtonPredefines.Ellipsis;
        public string Caption { get; set; } = "";
        public Image Image { get; set; }
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public SerializableAppearanceObject Appearance { get; } = new SerializableAppearanceObject();
        /// <summary>
        /// Buttons show this text label in this stub, while DevExpress draws a glyph for each
        /// predefined kind.
        /// </summary>
        internal string Label => !string.IsNullOrEmpty(Caption) ? Caption : Kind == ButtonPredefines.Delete ? "X" : Kind == ButtonPredefines.Plus ? "+" : Kind == ButtonPredefines.Combo ? "v" : Kind == ButtonPredefines.Search ? "?" : "...";
    }
    public class EditorButtonCollection : List<EditorButton>
    {
        public event EventHandler Changed;
        public new void Add(EditorButton b) { base.Add(b); Changed?.Invoke(this, EventArgs.Empty); }
        public void AddRange(EditorButton[] bs) { base.AddRange(bs); Changed?.Invoke(this, EventArgs.Empty); }
        public new void Clear() { base.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
    }
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string text) { Value = value; DisplayText = text; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(bool accept) { AcceptValue = accept; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class ProcessNewValueEventArgs : EventArgs
    {
        public ProcessNewValueEventArgs(object value) { DisplayValue = value; }
        public object DisplayValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);

    /// <summary>An item of a checked list: value, description, check state.</summary>
    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) : this(value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) : this(value) { Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState state) : this(value, description) { CheckState = state; }
        public CheckedListBoxItem(object value, string description, CheckState state, bool enabled) : this(value, description, state) { Enabled = enabled; }
        public CheckedListBoxItem(object value, CheckState state) : this(value) { CheckState = state; }
        public object Value { get; set; }
        public string Description { get; set; }
        CheckState checkState;
        /// <summary>Setting the state checks or unchecks the item in the list that holds it.</summary>
        public CheckState CheckState { get => checkState; set { checkState = value; Owner?.ShowState(this); } }
        internal CheckedListBoxControl Owner;
        internal void SetState(CheckState state) => checkState = state;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() => Description ?? Convert.ToString(Value);
    }

    public class ComboBoxItemCollection : IList
    {
        readonly ArrayList items = new ArrayList();
        public event EventHandler Changed;
        void Ch() => Changed?.Invoke(this, EventArgs.Empty);
        public object this[int i] { get => items[i]; set { items[i] = value; Ch(); } }
        public int Count => items.Count;
        public int Add(object o) { var i = items.Add(o); Ch(); return i; }
        public void AddRange(object[] os) { items.AddRange(os); Ch(); }
        public void AddRange(ICollection os) { items.AddRange(os); Ch(); }
        public void Clear() { items.Clear(); Ch(); }
        public bool Contains(object o) => items.Contains(o);
        public int IndexOf(object o) => items.IndexOf(o);
        public void Insert(int i, object o) { items.Insert(i, o); Ch(); }
        public void Remove(object o) { items.Remove(o); Ch(); }
        public void RemoveAt(int i) { items.RemoveAt(i); Ch(); }
        /// <summary>
        /// BeginUpdate does nothing in this stub, so every change before EndUpdate still raises
        /// Changed and refills the combo at once; DevExpress holds those notifications until
        /// EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { Ch(); }
        public bool IsReadOnly => false;
        public bool IsFixedSize => false;
        public object SyncRoot => this;
        public bool IsSynchronized => false;
        public void CopyTo(Array a, int i) => items.CopyTo(a, i);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }


    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName) { Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, caption, width) { }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }
    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(DevExpress.Utils.Drawing.GraphicsCache cache, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state)
        { Cache = cache; Appearance = appearance; Bounds = bounds; Item = item; Index = index; State = state; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public AppearanceObject Appearance { get; }
        public Rectangle Bounds { get; }
        public object Item { get; }
        public int Index { get; }
        public DrawItemState State { get; }
        public bool Handled { get; set; }
    }
    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public AutoCompleteType AutoComplete { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor; an in-place editor of a grid column or tree cell.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public RepositoryItem() { Appearance.Changed += (s, e) => OnChanged(); }
        bool readOnly;
        public string Name { get; set; }
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
        public bool AutoHeight { get; set; } = true;
        public object Tag { get; set; }
        public string NullText { get; set; } = "";
        public BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// AllowHtmlDraw is stored but never read here, unlike DevExpress, which renders HTML tags
        /// in the editor text when it is enabled.
        /// </summary>
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public bool Enabled { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event CancelEventHandler Validating;
        public event EventHandler Leave;
        internal event EventHandler PropertiesChanged;
        internal BaseEdit OwnerEdit { get; set; }
        public BaseEdit OwnerEditGet => OwnerEdit;
        protected void OnChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);
        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        internal bool RaiseEditValueChanging(object sender, object oldV, object newV)
        {
            if (EditValueChanging == null) return true;
            var e = new ChangingEventArgs(oldV, newV); EditValueChanging(sender, e); return !e.Cancel;
        }
        internal void RaiseClick(object s, EventArgs e) => Click?.Invoke(s, e);
        internal void RaiseDoubleClick(object s, EventArgs e) => DoubleClick?.Invoke(s, e);
        internal void RaiseKeyDown(object s, KeyEventArgs e) => KeyDown?.Invoke(s, e);
        internal void RaiseKeyPress(object s, KeyPressEventArgs e) => KeyPress?.Invoke(s, e);
        internal void RaiseValidating(object s, CancelEventArgs e) => Validating?.Invoke(s, e);
        internal void RaiseLeave(object s, EventArgs e) => Leave?.Invoke(s, e);
        /// <summary>Text shown for a value: CustomDisplayText handlers, else the display format.</summary>
        public virtual string GetDisplayText(object value)
        {
            var t = value == null || value is DBNull ? NullText : DisplayFormat.GetDisplayText(value);
            if (CustomDisplayText != null) { var e = new CustomDisplayTextEventArgs(value, t); CustomDisplayText(this, e); t = e.DisplayText; }
            return t;
        }
        public virtual string GetDisplayText(FormatInfo format, object value) => GetDisplayText(value);
        public virtual string EditorTypeName => GetType().Name.Replace("RepositoryItem", "");
        public virtual BaseEdit CreateEditor() => new TextEdit();
        public virtual void Assign(RepositoryItem item) { if (item == null) return; ReadOnly = item.ReadOnly; NullText = item.NullText; Appearance.Assign(item.Appearance); }
        public virtual void BeginInit() { }
        public virtual void EndInit() => OnChanged();
        /// <summary>
        /// BeginUpdate does nothing here, so setters such as ReadOnly or DataSource still raise
        /// PropertiesChanged one by one; DevExpress batches those changes until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() => OnChanged();
        public object Clone() { var r = (RepositoryItem)Activator.CreateInstance(GetType()); r.Assign(this); return r; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get; set; }
        public char PasswordChar { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public bool HideSelection { get; set; } = true;
        public HorzAlignment TextAlignment { get; set; }
        /// <summary>
        /// NullValuePrompt is never shown in this stub, unlike DevExpress, which draws it inside an
        /// empty editor.
        /// </summary>
        public string NullValuePrompt { get; set; } = "";
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public event ConvertEditValueEventHandler ParseEditValue;
        /// <summary>
        /// FormatEditValue is never raised in this stub; DevExpress raises it to convert EditValue
        /// before the value is displayed.
        /// </summary>
        public event ConvertEditValueEventHandler FormatEditValue;
        internal object Parse(object v) { if (ParseEditValue == null) return v; var e = new ConvertEditValueEventArgs(v); ParseEditValue(this, e); return e.Value; }
        public override BaseEdit CreateEditor() => new TextEdit();
    }
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public bool WordWrap { get; set; } = true;
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool AcceptsReturn { get; set; } = true;
        public bool AcceptsTab { get; set; }
        public override BaseEdit CreateEditor() => new MemoEdit();
    }
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons.Add(new EditorButton()); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
        public bool ShowDropDown { get; set; }
        public BorderStyles ButtonsStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object s, EditorButton b) { ButtonPressed?.Invoke(s, new ButtonPressedEventArgs(b)); ButtonClick?.Invoke(s, new ButtonPressedEventArgs(b)); }
        public override BaseEdit CreateEditor() => new ButtonEdit();
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase() { Buttons.Clear(); Buttons.Add(new EditorButton(ButtonPredefines.Combo)); }
        public Size PopupFormSize { get; set; }
        public bool ImmediatePopup { get; set; }
        public event CloseUpEventHandler CloseUp;
        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Closed;
        internal void RaisePopup(object s) => Popup?.Invoke(s, EventArgs.Empty);
        internal bool RaiseQueryPopUp(object s) { if (QueryPopUp == null) return true; var e = new CancelEventArgs(); QueryPopUp(s, e); return !e.Cancel; }
        internal void RaiseCloseUp(object s, object v) { CloseUp?.Invoke(s, new CloseUpEventArgs(true) { Value = v }); Closed?.Invoke(s, EventArgs.Empty); }
    }
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public bool AutoComplete { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public event ListBoxDrawItemEventHandler DrawItem;
        internal void RaiseSelectedIndexChanged(object s) { SelectedIndexChanged?.Invoke(s, EventArgs.Empty); SelectedValueChanged?.Invoke(s, EventArgs.Empty); }
        public override BaseEdit CreateEditor() => new ComboBoxEdit();
    }

    /// <summary>Lookup settings: data source, display and value members.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource; string displayMember = "", valueMember = "";
        public object DataSource { get => dataSource; set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnChanged(); } }
        /// <summary>
        /// BestFitMode, SearchMode and PopupFilterMode are only stored here, because the drop-down
        /// is a plain ComboBox list with none of DevExpress's search, filtering or column fitting.
        /// </summary>
        public BestFitMode BestFitMode { get; set; }
        public SearchMode SearchMode { get; set; }
        public PopupFilterMode PopupFilterMode { get; set; }
        public int DropDownRows { get; set; } = 7;
        public event ProcessNewValueEventHandler ProcessNewValue;
        public event CustomDisplayTextEventHandler CustomDisplayTextLookup;

        internal IList Rows() => DataHelper.AsList(dataSource);
        public object GetValue(object row) => DataHelper.GetValue(row, ValueMember);
        public object GetDisplay(object row) => DataHelper.GetValue(row, string.IsNullOrEmpty(DisplayMember) ? ValueMember : DisplayMember);
        public object GetRowByKeyValue(object key)
        {
            foreach (var r in Rows()) if (DataHelper.ValuesEqual(GetValue(r), key)) return r;
            return null;
        }
        public object GetKeyValueByDisplayText(string text)
        {
            foreach (var r in Rows()) if (Convert.ToString(GetDisplay(r)) == text) return GetValue(r);
            return null;
        }
        public override string GetDisplayText(object value)
        {
            var r = value == null || value is DBNull ? null : GetRowByKeyValue(value);
            return r != null ? base.GetDisplayText(GetDisplay(r)) : base.GetDisplayText(value is DBNull ? null : (string.IsNullOrEmpty(ValueMember) ? value : null));
        }
        internal void RaiseProcessNewValue(object s, ProcessNewValueEventArgs e) => ProcessNewValue?.Invoke(s, e);
    }
    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        /// <summary>
        /// Columns are never drawn in this stub: the drop-down lists only the display member of
        /// each row, while DevExpress shows these columns in a grid popup.
        /// </summary>
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowFooter { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public bool HotTrackItems { get; set; } = true;
        public void PopulateColumns() { Columns.Clear(); foreach (var n in DataHelper.FieldNames(DataSource)) Columns.Add(new LookUpColumnInfo(n, n)); }
        public void ForceInitialize() { }
        public override BaseEdit CreateEditor() => new LookUpEdit();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; } = "";
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public event EventHandler CheckedChanged;
        /// <summary>
        /// QueryCheckStateByValue is never raised in this stub; DevExpress raises it to map a value
        /// it does not recognise to a check state.
        /// </summary>
        public event CancelEventHandler QueryCheckStateByValue;
        internal void RaiseCheckedChanged(object s) => CheckedChanged?.Invoke(s, EventArgs.Empty);
        public override string GetDisplayText(object value) => Equals(value, ValueChecked) || (value is bool b && b) ? "☑" : "☐";
        public override BaseEdit CreateEditor() => new CheckEdit();
    }
    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Step { get; set; } = 10;
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public override string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            try { var v = Convert.ToDouble(value); return PercentView && Maximum > Minimum ? Math.Round((v - Minimum) * 100.0 / (Maximum - Minimum)) + "%" : v.ToString(); }
            catch (Exception) { return Convert.ToString(value); }
        }
        public override BaseEdit CreateEditor() => new ProgressBarControl();
    }
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1;
        public bool IsFloatValue { get; set; } = true;
        public override BaseEdit CreateEditor() => new SpinEdit();
    }
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit() { DisplayFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = "t"; }
        public override BaseEdit CreateEditor() => new TimeEdit();
    }
    public class RepositoryItemImageEdit : RepositoryItemPopupBase
    {
        public PictureSizeMode SizeMode { get; set; }
        public override string GetDisplayText(object value) => "";
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) => base.AddRange(items);
        public RepositoryItem Add(string editorName) { RepositoryItem r = editorName == "CheckEdit" ? new RepositoryItemCheckEdit() : editorName == "MemoEdit" ? new RepositoryItemMemoEdit() : (RepositoryItem)new RepositoryItemTextEdit(); base.Add(r); return r; }
    }
    public class PersistentRepository : Component
    {
        public PersistentRepository() { }
        public PersistentRepository(IContainer c) { c?.Add(this); }
        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }

    /// <summary>Reads fields from rows of a data source (DataTable/DataView/DataRowView/DataRow/list of objects).</summary>
    internal static class DataHelper
    {
        public static IList AsList(object ds)
        {
            if (ds == null) return new object[0];
            if (ds is BindingSource bs) return bs;
            if (ds is DataSet dset) return dset.Tables.Count > 0 ? dset.Tables[0].DefaultView : (IList)new object[0];
            if (ds is DataTable dt) return dt.DefaultView;
            if (ds is IListSource ls) return ls.GetList();
            if (ds is IList l) return l;
            if (ds is IEnumerable e) return e.Cast<object>().ToList();
            return new object[] { ds };
        }
        public static object GetValue(object row, string field)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(field)) return row;
            if (row is DataRowView drv) return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            if (row is DataRow dr) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            if (row is IDictionary d) return d.Contains(field) ? d[field] : null;
            var p = TypeDescriptor.GetProperties(row).Find(field, true);
            if (p != null) return p.GetValue(row);
            object cur = row;
            if (field.Contains("."))
            {
                foreach (var part in field.Split('.')) { if (cur == null) return null; var pp = TypeDescriptor.GetProperties(cur).Find(part, true); if (pp == null) return null; cur = pp.GetValue(cur); }
                return cur;
            }
            var f = row.GetType().GetField(field);
            return f?.GetValue(row);
        }
        public static bool SetValue(object row, string field, object value)
        {
            if (row == null || string.IsNullOrEmpty(field)) return false;
            if (row is DataRowView drv) { if (!drv.Row.Table.Columns.Contains(field)) return false; drv.Row[field] = value ?? DBNull.Value; return true; }
            if (row is DataRow dr) { if (!dr.Table.Columns.Contains(field)) return false; dr[field] = value ?? DBNull.Value; return true; }
            if (row is IDictionary d) { d[field] = value; return true; }
            var p = TypeDescriptor.GetProperties(row).Find(field, true);
            if (p != null && !p.IsReadOnly)
            {
                var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                object v = value is DBNull ? null : value;
                if (v != null && !t.IsInstanceOfType(v)) { try { v = t.IsEnum ? Enum.ToObject(t, v) : Convert.ChangeType(v, t); } catch (Exception) { return false; } }
                p.SetValue(row, v); return true;
            }
            var f = row.GetType().GetField(field);
            if (f != null) { f.SetValue(row, value); return true; }
            return false;
        }
        public static Type GetFieldType(object ds, string field)
        {
            if (ds is DataTable dt) return dt.Columns.Contains(field) ? dt.Columns[field].DataType : null;
            if (ds is DataView dv) return dv.Table.Columns.Contains(field) ? dv.Table.Columns[field].DataType : null;
            var l = AsList(ds);
            if (l is ITypedList tl) return tl.GetItemProperties(null).Find(field, true)?.PropertyType;
            var et = ElementType(ds);
            if (et != null) return TypeDescriptor.GetProperties(et).Find(field, true)?.PropertyType;
            return l.Count > 0 ? GetValue(l[0], field)?.GetType() : null;
        }
        public static Type ElementType(object ds)
        {
            if (ds == null) return null;
            var t = ds.GetType();
            if (t.IsArray) return t.GetElementType();
            var ie = t.GetInterfaces().Concat(new[] { t }).FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return ie?.GetGenericArguments()[0];
        }
        public static IEnumerable<string> FieldNames(object ds)
        {
            if (ds is DataSet dset && dset.Tables.Count > 0) ds = dset.Tables[0];
            if (ds is DataTable dt) return dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName);
            if (ds is DataView dv) return dv.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName);
            var l = AsList(ds);
            if (l is ITypedList tl) return tl.GetItemProperties(null).Cast<PropertyDescriptor>().Select(p => p.Name);
            var et = ElementType(ds) ?? (l.Count > 0 ? l[0]?.GetType() : null);
            if (et == null || et == typeof(object)) return new string[0];
            if (et == typeof(string) || et.IsPrimitive) return new string[0];
            return TypeDescriptor.GetProperties(et).Cast<PropertyDescriptor>().Where(p => p.IsBrowsable).Select(p => p.Name);
        }
        public static bool ValuesEqual(object a, object b)
        {
            if (a is DBNull) a = null; if (b is DBNull) b = null;
            if (a == null || b == null) return a == null && b == null;
            if (Equals(a, b)) return true;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            { try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch (Exception) { } }
            return a.ToString() == b.ToString() && a.GetType() == b.GetType();
        }
    }
}

namespace DevExpress.XtraEditors
{
    public enum FindMode { Default, Always, FindClick }
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum PopupFilterMode { Default, StartsWith, Contains }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum DropDownArrowStyle { Default, SplitButton, Show, Hide }
    public enum LineLocation { Default, Top, Center, Bottom, Left, Right }
    public enum LabelLineOrientation { Default, Horizontal, Vertical }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    public class XtraForm : Form
    {
        /// <summary>
        /// LookAndFeel and Appearance are only stored here, so the form keeps the standard WinForms
        /// look and takes no DevExpress skin.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }


    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl() { AutoScroll = true; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// AllowHtmlText is ignored in this stub, so the text reaches MessageBox.Show as plain
        /// text; DevExpress parses HTML tags when it is set.
        /// </summary>
        public static bool AllowHtmlText { get; set; }
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def) => MessageBox.Show(text, caption, buttons, icon, def);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def) => MessageBox.Show(owner, text, caption, buttons, icon, def);
        /// <summary>
        /// The look-and-feel argument is dropped and the standard MessageBox appears, while
        /// DevExpress paints the box with that skin.
        /// </summary>
        public static DialogResult Show(UserLookAndFeel lf, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
    }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; BackColor = Color.Transparent; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Horizontal and Vertical both just turn AutoSize on and read back as Default. In
        /// DevExpress, Vertical keeps the width fixed and grows the height to wrap the text.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode { get => AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; set => AutoSize = value != LabelAutoSizeMode.None; }
        /// <summary>
        /// AllowHtmlString and the line settings below are stored but never painted, unlike
        /// DevExpress, which renders HTML tags and draws the label line.
        /// </summary>
        public bool AllowHtmlString { get; set; }
        public bool LineVisible { get; set; }
        public LineLocation LineLocation { get; set; }
        public LabelLineOrientation LineOrientation { get; set; }
        public ImageAlignToText ImageAlignToText { get; set; }
        public Image Glyph { get => Image; set => Image = value; }
        public ToolTipController ToolTipController { get; set; }
        public string ToolTip { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public LabelControlImageOptions ImageOptions { get; } = new LabelControlImageOptions();
        public BorderStyles BorderStyle { get; set; }
        /// <summary>The label's font is its appearance's font: setting one sets the other.</summary>
        public override Font Font { get => base.Font; set { base.Font = value; Appearance.Font = value; } }
        protected override void OnPaint(PaintEventArgs e)
        {
            ApplyAppearance(this, Appearance);
            if (Appearance.TextOptions.HAlignment != HorzAlignment.Default || Appearance.TextOptions.VAlignment != VertAlignment.Default)
                TextAlign = Editors.Align(Appearance.TextOptions.HAlignment, Appearance.TextOptions.VAlignment);
            base.OnPaint(e);
        }
        internal static void ApplyAppearance(Control c, AppearanceObject a)
        {
            if (a.Options.UseFont && c.Font != a.Font) c.Font = a.Font;
            if (a.Options.UseForeColor && c.ForeColor != a.ForeColor) c.ForeColor = a.ForeColor;
            if (a.Options.UseBackColor && c.BackColor != a.BackColor) c.BackColor = a.BackColor;
        }
    }
    public class LabelControlImageOptions { public Image Image { get; set; } public ImageAlignToText Alignment { get; set; } }

    internal static class Editors
    {
        public static ContentAlignment Align(HorzAlignment h, VertAlignment v)
        {
            int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
            int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
        public static ContentAlignment Align(ImageLocation l)
        {
            switch (l)
            {
                case ImageLocation.TopLeft: return ContentAlignment.TopLeft;
                case ImageLocation.TopCenter: return ContentAlignment.TopCenter;
                case ImageLocation.TopRight: return ContentAlignment.TopRight;
                case ImageLocation.MiddleLeft: return ContentAlignment.MiddleLeft;
                case ImageLocation.MiddleRight: return ContentAlignment.MiddleRight;
                case ImageLocation.BottomLeft: return ContentAlignment.BottomLeft;
                case ImageLocation.BottomCenter: return ContentAlignment.BottomCenter;
                case ImageLocation.BottomRight: return ContentAlignment.BottomRight;
                default: return ContentAlignment.MiddleCenter;
            }
        }
    }

    public class SimpleButtonImageOptions
    {
        internal SimpleButton Owner;
        public Image Image { get => Owner?.Image; set { if (Owner != null) Owner.Image = value; } }
        public ImageLocation Location { get => Owner?.ImageLocation ?? ImageLocation.Default; set { if (Owner != null) Owner.ImageLocation = value; } }
        public object ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Padding ImageToTextIndent { get; set; }
    }

    public class SimpleButton : Button
    {
        ImageLocation imageLocation;
        public SimpleButton() { ImageOptions = new SimpleButtonImageOptions { Owner = this }; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public SimpleButtonImageOptions ImageOptions { get; }
        public ImageLocation ImageLocation { get => imageLocation; set { imageLocation = value; ImageAlign = Editors.Align(value); if (value == ImageLocation.TopCenter) TextImageRelation = TextImageRelation.ImageAboveText; else if (value == ImageLocation.MiddleLeft) TextImageRelation = TextImageRelation.ImageBeforeText; else if (value == ImageLocation.MiddleRight) TextImageRelation = TextImageRelation.TextBeforeImage; } }
        public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
        public bool AllowHtmlDraw { get; set; }
        public BorderStyles ButtonStyle { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public string ToolTip { get; set; }
        public Padding ImageToTextIndent { get; set; }
        public Image Glyph { get => Image; set => Image = value; }
        public new ImageList ImageList { get => base.ImageList; set => base.ImageList = value; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
        protected override void OnPaint(PaintEventArgs e)
        {
            LabelControl.ApplyAppearance(this, Appearance);
            if (Appearance.Options.UseTextOptions) TextAlign = Editors.Align(Appearance.TextOptions.HAlignment, Appearance.TextOptions.VAlignment);
            base.OnPaint(e);
        }
    }

    public class CheckButton : SimpleButton
    {
        bool isChecked;
        public bool Checked { get => isChecked; set { if (isChecked == value) return; isChecked = value; if (value && GroupIndex >= 0 && Parent != null) foreach (var b in Parent.Controls.OfType<CheckButton>()) if (b != this && b.GroupIndex == GroupIndex) b.Checked = false; FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard; OnCheckedChanged(EventArgs.Empty); Invalidate(); } }
        public int GroupIndex { get; set; } = -1;
        public bool AllowAllUnchecked { get; set; } = true;
        public event EventHandler CheckedChanged;
        protected virtual void OnCheckedChanged(EventArgs e) => CheckedChanged?.Invoke(this, e);
        protected override void OnClick(EventArgs e) { if (!(Checked && GroupIndex >= 0 && !AllowAllUnchecked)) Checked = !Checked; base.OnClick(e); }
    }

    /// <summary>A button whose arrow (or click) opens its DropDownControl (a DXPopupMenu or context menu).</summary>
    public class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public event EventHandler ArrowButtonClick;
        public event EventHandler ShowDropDownControl;
        ContextMenuStrip shown;
        public void ShowDropDown()
        {
            ShowDropDownControl?.Invoke(this, EventArgs.Empty);
            var p = new Point(0, Height);
            if (DropDownControl is DevExpress.Utils.Menu.DXPopupMenu m) { shown = m.CreateStrip(); shown.Show(this, p); }
            else if (DropDownControl is ContextMenuStrip cms) { shown = cms; cms.Show(this, p); }
        }
        /// <summary>Closes the drop-down that ShowDropDown opened, if it is still open.</summary>
        public void HideDropDown()
        {
            if (shown != null && !shown.IsDisposed && shown.Visible) shown.Close();
            shown = null;
        }
        protected override void OnClick(EventArgs e)
        {
            if (ActAsDropDown || DropDownArrowStyle == DropDownArrowStyle.Show || (PointToClient(Cursor.Position).X > Width - 16 && DropDownControl != null))
            { ArrowButtonClick?.Invoke(this, EventArgs.Empty); ShowDropDown(); if (ActAsDropDown) return; }
            base.OnClick(e);
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        BorderStyles borderStyle = BorderStyles.Default;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; } }
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Appearance.Options.UseBackColor && !Appearance.BackColor2.IsEmpty && Width > 0 && Height > 0)
            { using (var c = new DevExpress.Utils.Drawing.GraphicsCache(e.Graphics)) Appearance.DrawBackground(c, ClientRectangle); return; }
            LabelControl.ApplyAppearance(this, Appearance);
            base.OnPaintBackground(e);
        }
    }

    public class GroupControl : PanelControl
    {
        public GroupControl() { Padding = new Padding(2, 22, 2, 2); }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public bool ShowCaption { get; set; } = true;
        public GroupElementLocation CaptionImageLocation { get; set; }
        public Image CaptionImage { get; set; }
        public Padding CaptionImagePadding { get; set; }
        /// <summary>
        /// CustomButtonClick is never raised here, because this caption draws no custom buttons,
        /// unlike DevExpress's GroupControl.
        /// </summary>
        public event EventHandler<EventArgs> CustomButtonClick;
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowCaption) return;
            var r = new Rectangle(0, 0, Width, 20);
            using (var b = new SolidBrush(AppearanceCaption.Options.UseBackColor ? AppearanceCaption.BackColor : SystemColors.ControlDark)) e.Graphics.FillRectangle(b, r);
            int x = 4;
            if (CaptionImage != null) { e.Graphics.DrawImage(CaptionImage, new Rectangle(x, 2, 16, 16)); x += 20; }
            using (var b = new SolidBrush(AppearanceCaption.Options.UseForeColor ? AppearanceCaption.ForeColor : SystemColors.ControlText))
                e.Graphics.DrawString(Text, AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : Font, b, new Rectangle(x, 0, Width - x, 20), new StringFormat { LineAlignment = StringAlignment.Center });
        }
    }



    /// <summary>Base of the editors: a control hosting one standard control, with EditValue and Properties.</summary>
    public abstract class BaseEdit : Control, ISupportInitialize
    {
        protected Control inner;
        object editValue;
        bool settingValue;
        RepositoryItem properties;
        protected BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
            inner = CreateInner();
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            inner.KeyDown += (s, e) => { OnKeyDown(e); };
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => { OnKeyPress(e); };
            inner.Click += (s, e) => { OnClick(e); };
            inner.DoubleClick += (s, e) => { OnDoubleClick(e); };
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
            inner.MouseClick += (s, e) => OnMouseClick(e);
            inner.MouseMove += (s, e) => OnMouseMove(e);
            inner.GotFocus += (s, e) => OnGotFocus(e);
            inner.Enter += (s, e) => OnEnter(e);
            inner.Leave += (s, e) => properties.RaiseLeave(this, e);
            inner.Validating += (s, e) => { properties.RaiseValidating(this, e); };
            Size = new Size(100, 20);
        }
        protected abstract Control CreateInner();
        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        protected virtual void OnPropertiesChanged() { ApplyAppearance(); PropertiesChanged?.Invoke(this, EventArgs.Empty); }
        public Control InnerControl => inner;
        public RepositoryItem Properties => properties;
        public virtual string EditorTypeName => GetType().Name;
        public AppearanceObject BackgroundAppearance => properties.Appearance;
        public bool IsModified { get; set; }
        public bool EnterMoveNextControl { get; set; }
        /// <summary>
        /// ErrorText, ToolTip and SuperTip are only stored in this stub; DevExpress shows an error
        /// icon with the text and displays tooltips on hover.
        /// </summary>
        public string ErrorText { get; set; }
        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public string ToolTip { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public DevExpress.Utils.SuperToolTip SuperTip { get; set; }
        public object MenuManager { get; set; }
        public bool IsEditorActive => ContainsFocus;
        public bool ReadOnly { get => properties.ReadOnly; set => properties.ReadOnly = value; }
        public UserLookAndFeel LookAndFeel => properties.LookAndFeel;
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Modified;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event EventHandler PropertiesChanged;
        public BorderStyles BorderStyle { get => properties.BorderStyle; set { properties.BorderStyle = value; if (inner is TextBox tb) tb.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; } }
        public object OldEditValue { get; private set; }

        [Bindable(true)]
        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (value is DBNull) value = null;
                if (DevExpress.XtraEditors.Repository.DataHelper.ValuesEqual(editValue, value) && (editValue?.GetType() == value?.GetType())) return;
                if (!properties.RaiseEditValueChanging(this, editValue, value)) { ShowValue(); return; }
                if (EditValueChanging != null) { var ce = new ChangingEventArgs(editValue, value); EditValueChanging(this, ce); if (ce.Cancel) { ShowValue(); return; } }
                OldEditValue = editValue;
                editValue = value;
                if (!settingValue) ShowValue();
                OnEditValueChanged();
            }
        }
        protected virtual void OnEditValueChanged()
        {
            IsModified = true;
            properties.RaiseEditValueChanged(this);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Modified?.Invoke(this, EventArgs.Empty);
            base.OnTextChanged(EventArgs.Empty);
        }
        /// <summary>Sets the value from the user's input without re-rendering the inner control.</summary>
        protected void SetValueFromInner(object value)
        {
            if (ParseEditValue != null) { var e = new ConvertEditValueEventArgs(value); ParseEditValue(this, e); value = e.Value; }
            settingValue = true;
            try { EditValue = value; } finally { settingValue = false; }
        }
        /// <summary>Renders EditValue in the inner control.</summary>
        protected abstract void ShowValue();
        public virtual string GetDisplayText(object value)
        {
            var t = properties.GetDisplayText(value);
            if (CustomDisplayText != null) { var e = new CustomDisplayTextEventArgs(value, t); CustomDisplayText(this, e); t = e.DisplayText; }
            return t;
        }
        public virtual string DisplayText => GetDisplayText(EditValue);
        public override string Text { get => Convert.ToString(EditValue) ?? ""; set => EditValue = value; }
        public virtual void SelectAll() { }
        public virtual void Reset() => EditValue = null;
        public virtual void ShowPopup() { }
        public new bool Focus() { return inner.Focus(); }
        public void BeginInit() { }
        public void EndInit() { ApplyAppearance(); }
        protected void ApplyAppearance()
        {
            var a = properties.Appearance;
            if (a.Options.UseFont) { Font = a.Font; inner.Font = a.Font; }
            if (a.Options.UseForeColor) inner.ForeColor = a.ForeColor;
            if (a.Options.UseBackColor) inner.BackColor = a.BackColor;
            ApplyReadOnly(properties.ReadOnly);
        }
        protected virtual void ApplyReadOnly(bool ro) { inner.Enabled = !ro || inner is TextBoxBase; }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); inner.Font = Font; }
        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); inner.BackColor = BackColor; }
        protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); inner.ForeColor = ForeColor; }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (!inner.Focused) inner.Focus(); }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            properties.RaiseKeyDown(this, e);
            if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter) { Parent?.SelectNextControl(this, true, true, true, true); e.Handled = true; }
        }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); properties.RaiseKeyPress(this, e); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); properties.RaiseClick(this, e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); properties.RaiseDoubleClick(this, e); }
    }

    /// <summary>Single-line text editor on a TextBox.</summary>
    public class TextEdit : BaseEdit
    {
        protected TextBox Box => inner as TextBox;
        bool shown;
        public TextEdit() { if (Box == null) return; Box.TextChanged += (s, e) => { if (!shown) SetValueFromInner(ParseText(Box.Text)); }; Box.Leave += (s, e) => { if (!Box.Focused) ShowValue(); }; }
        protected override Control CreateInner() => new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            var p = Properties;
            if (Box == null) return;
            if (p.MaxLength > 0) Box.MaxLength = p.MaxLength;
            if (p.PasswordChar != '\0') Box.PasswordChar = p.PasswordChar;
            Box.UseSystemPasswordChar = p.UseSystemPasswordChar;
            Box.CharacterCasing = p.CharacterCasing;
            if (p.Appearance.Options.UseTextOptions) Box.TextAlign = p.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : p.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
        }
        protected override void ApplyReadOnly(bool ro) { if (Box != null) Box.ReadOnly = ro; else base.ApplyReadOnly(ro); }
        protected virtual object ParseText(string text)
        {
            object v = text;
            var m = Properties.Mask;
            // Masks here only convert the finished text, and text that cannot be parsed keeps the
            // old EditValue. Keystrokes are not restricted and EditMask is never applied, while
            // DevExpress blocks input that does not fit the mask.
            if (m.MaskType == MaskType.Numeric && (EditValue == null || !(EditValue is string)))
            {
                if (string.IsNullOrWhiteSpace(text)) v = null;
                else if (decimal.TryParse(text.Replace(" ", ""), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out var d)) v = d;
                else return EditValue;
            }
            else if (m.MaskType == MaskType.DateTime)
            {
                if (string.IsNullOrWhiteSpace(text)) v = null; else if (DateTime.TryParse(text, out var dt)) v = dt; else return EditValue;
            }
            return Properties.Parse(v);
        }
        protected override void ShowValue()
        {
            shown = true;
            try
            {
                var v = EditValue;
                var t = Box.Focused && !(v is DateTime) ? Convert.ToString(v) : GetDisplayText(v);
                if (Box.Text != t) Box.Text = t;
            }
            finally { shown = false; }
        }
        public override string Text { get => Box != null ? Box.Text : inner.Text; set { if (Box == null) inner.Text = value; else if (Box.Text != value) Box.Text = value; } }
        public override void SelectAll() => Box?.SelectAll();
        public int SelectionStart { get => Box?.SelectionStart ?? 0; set { if (Box != null) Box.SelectionStart = value; } }
        public int SelectionLength { get => Box?.SelectionLength ?? 0; set { if (Box != null) Box.SelectionLength = value; } }
        public string SelectedText { get => Box?.SelectedText ?? ""; set { if (Box != null) Box.SelectedText = value; } }
        public void Select(int start, int length) => Box?.Select(start, length);
        public void DeselectAll() => Box?.DeselectAll();
        public void ScrollToCaret() => Box?.ScrollToCaret();
        public TextBox MaskBox => Box;
        public bool CanUndo => Box?.CanUndo ?? false;
        public void Undo() => Box?.Undo();
        public void Copy() => Box?.Copy();
        public void Paste() => Box?.Paste();
        public void Cut() => Box?.Cut();
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Box.Multiline = true; Box.AcceptsReturn = true; Box.ScrollBars = ScrollBars.Vertical; Box.WordWrap = true; Size = new Size(100, 96); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected override void OnPropertiesChanged() { base.OnPropertiesChanged(); Box.WordWrap = Properties.WordWrap; Box.ScrollBars = Properties.ScrollBars; Box.AcceptsTab = Properties.AcceptsTab; }
        public string[] Lines { get => Box.Lines; set => Box.Lines = value; }
    }

    /// <summary>Text editor with side buttons raising ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, FlowDirection = FlowDirection.LeftToRight, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
        public ButtonEdit() { Controls.Add(buttons); buttons.SendToBack(); inner.BringToFront(); Properties.Buttons.Changed += (s, e) => BuildButtons(); BuildButtons(); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        protected virtual bool ShowsButtons => true;
        protected void BuildButtons()
        {
            buttons.Controls.Clear();
            if (!ShowsButtons) return;
            foreach (var b in Properties.Buttons.Where(b => b.Visible))
            {
                var eb = b;
                var btn = new Button { Text = eb.Image == null ? eb.Label : "", Image = eb.Image, Width = eb.Width > 0 ? eb.Width : 22, Height = 20, Margin = Padding.Empty, Enabled = eb.Enabled, TabStop = false, Tag = eb };
                btn.Click += (s, e) => PerformClick(eb);
                buttons.Controls.Add(btn);
            }
        }
        public void PerformClick(EditorButton b)
        {
            if (b == null) return;
            ButtonPressed?.Invoke(this, new ButtonPressedEventArgs(b));
            Properties.RaiseButtonClick(this, b);
            ButtonClick?.Invoke(this, new ButtonPressedEventArgs(b));
            OnButtonClick(b);
        }
        protected virtual void OnButtonClick(EditorButton b) { }
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Box == null) return;
            if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor) Box.ReadOnly = true;
            if (Properties.TextEditStyle == TextEditStyles.HideTextEditor) Box.Visible = false;
        }
    }


    /// <summary>Drop-down editors (combo, lookup, date) host a ComboBox or picker instead of a TextBox.</summary>
    public abstract class PopupBaseEdit : ButtonEdit
    {
        /// <summary>
        /// Popup editors in this stub show none of Properties.Buttons beyond the ComboBox arrow,
        /// while DevExpress draws the combo button along with any extra buttons that were added.
        /// </summary>
        protected override bool ShowsButtons => false;
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
        public event CloseUpEventHandler CloseUp;
        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Closed;
        public bool IsPopupOpen { get; protected set; }
        /// <summary>
        /// Neither QueryPopUp can stop the list from opening here. The Properties one only skips
        /// the Popup events, and the editor's own handlers' Cancel is never read. In DevExpress,
        /// Cancel keeps the popup closed.
        /// </summary>
        protected void RaisePopup() { if (!Properties.RaiseQueryPopUp(this)) return; var e = new CancelEventArgs(); QueryPopUp?.Invoke(this, e); IsPopupOpen = true; Properties.RaisePopup(this); Popup?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// Handlers cannot reject or replace the chosen value here, because AcceptValue and Value
        /// set on the args are ignored. In DevExpress, AcceptValue false discards the choice and a
        /// changed Value is applied.
        /// </summary>
        protected void RaiseCloseUp() { IsPopupOpen = false; Properties.RaiseCloseUp(this, EditValue); CloseUp?.Invoke(this, new CloseUpEventArgs(true) { Value = EditValue }); Closed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Combo editor on a ComboBox; EditValue is the chosen item (or typed text).</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        protected ComboBox Combo => (ComboBox)inner;
        bool filling;
        public ComboBoxEdit()
        {
            Properties.Items.Changed += (s, e) => FillItems();
            Combo.SelectedIndexChanged += (s, e) => { if (filling) return; if (Combo.SelectedIndex >= 0) SetValueFromInner(ItemValue(Properties.Items[Combo.SelectedIndex])); Properties.RaiseSelectedIndexChanged(this); SelectedIndexChanged?.Invoke(this, EventArgs.Empty); SelectedValueChanged?.Invoke(this, EventArgs.Empty); };
            Combo.TextUpdate += (s, e) => { if (!filling && Combo.DropDownStyle == ComboBoxStyle.DropDown) SetValueFromInner(Combo.Text); };
            Combo.DropDown += (s, e) => RaisePopup();
            Combo.DropDownClosed += (s, e) => RaiseCloseUp();
        }
        protected override Control CreateInner() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, FlatStyle = FlatStyle.Popup, IntegralHeight = false };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        protected virtual object ItemValue(object item) => item;
        protected void FillItems()
        {
            filling = true;
            try { Combo.Items.Clear(); foreach (var o in Properties.Items) Combo.Items.Add(o ?? ""); } finally { filling = false; }
            ShowValue();
        }
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Combo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
        }
        protected override void ApplyReadOnly(bool ro) { Combo.Enabled = !ro; }
        protected override void ShowValue()
        {
            filling = true;
            try
            {
                int idx = -1;
                for (int i = 0; i < Properties.Items.Count; i++) if (DevExpress.XtraEditors.Repository.DataHelper.ValuesEqual(ItemValue(Properties.Items[i]), EditValue)) { idx = i; break; }
                if (Combo.Items.Count != Properties.Items.Count) { Combo.Items.Clear(); foreach (var o in Properties.Items) Combo.Items.Add(o ?? ""); }
                Combo.SelectedIndex = idx;
                if (idx < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = GetDisplayText(EditValue);
            }
            finally { filling = false; }
        }
        public int SelectedIndex
        {
            get { for (int i = 0; i < Properties.Items.Count; i++) if (DevExpress.XtraEditors.Repository.DataHelper.ValuesEqual(ItemValue(Properties.Items[i]), EditValue)) return i; return -1; }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? ItemValue(Properties.Items[value]) : null; }
        }
        public object SelectedItem { get { var i = SelectedIndex; return i >= 0 ? Properties.Items[i] : EditValue; } set => EditValue = ItemValue(value); }
        public override string Text { get => Combo.Text; set { EditValue = value; } }
        public override void ShowPopup() => Combo.DroppedDown = true;
        public override void SelectAll() => Combo.SelectAll();
    }


    /// <summary>Lookup on a ComboBox filled from Properties.DataSource; EditValue is the ValueMember of the chosen row.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        protected ComboBox Combo => (ComboBox)inner;
        bool filling;
        List<object> rows = new List<object>();
        public LookUpEditBase()
        {
            Combo.SelectedIndexChanged += (s, e) => { if (filling) return; var r = Combo.SelectedIndex >= 0 && Combo.SelectedIndex < rows.Count ? rows[Combo.SelectedIndex] : null; SetValueFromInner(r == null ? null : Properties.GetValue(r)); };
            Combo.DropDown += (s, e) => RaisePopup();
            Combo.DropDownClosed += (s, e) => RaiseCloseUp();
            Combo.Validating += (s, e) =>
            {
                if (Combo.DropDownStyle != ComboBoxStyle.DropDown || Combo.SelectedIndex >= 0 || string.IsNullOrEmpty(Combo.Text)) return;
                var a = new ProcessNewValueEventArgs(Combo.Text);
                Properties.RaiseProcessNewValue(this, a);
                if (a.Handled) { FillRows(); EditValue = a.DisplayValue; }
            };
        }
        protected override Control CreateInner() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Popup, IntegralHeight = false };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;
        protected override void OnPropertiesChanged() { base.OnPropertiesChanged(); FillRows(); }
        protected override void ApplyReadOnly(bool ro) { Combo.Enabled = !ro; }
        internal void FillRows()
        {
            filling = true;
            try
            {
                rows = Properties.Rows().Cast<object>().ToList();
                Combo.Items.Clear();
                foreach (var r in rows) Combo.Items.Add(Properties.DisplayFormat.GetDisplayText(Properties.GetDisplay(r)) ?? "");
            }
            finally { filling = false; }
            ShowValue();
        }
        protected override void ShowValue()
        {
            if (rows.Count != Properties.Rows().Count) { FillRows(); return; }
            filling = true;
            try
            {
                int idx = EditValue == null ? -1 : rows.FindIndex(r => DevExpress.XtraEditors.Repository.DataHelper.ValuesEqual(Properties.GetValue(r), EditValue));
                Combo.SelectedIndex = idx;
                if (idx < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = Properties.NullText ?? "";
            }
            finally { filling = false; }
        }
        public object GetSelectedDataRow() => EditValue == null ? null : Properties.GetRowByKeyValue(EditValue);
        public int ItemIndex { get => EditValue == null ? -1 : rows.FindIndex(r => DevExpress.XtraEditors.Repository.DataHelper.ValuesEqual(Properties.GetValue(r), EditValue)); set => EditValue = value >= 0 && value < rows.Count ? Properties.GetValue(rows[value]) : null; }
        public override string Text { get => Combo.Text; set { var k = Properties.GetKeyValueByDisplayText(value); if (k != null) EditValue = k; } }
        public override void ShowPopup() => Combo.DroppedDown = true;
    }
    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
    }

    /// <summary>Check box editor; EditValue is ValueChecked/ValueUnchecked.</summary>
    public class CheckEdit : BaseEdit
    {
        protected CheckBox Box => (CheckBox)inner;
        bool showing;
        public CheckEdit()
        {
            Box.CheckStateChanged += (s, e) => { if (showing) return; var p = Properties; SetValueFromInner(Box.CheckState == CheckState.Checked ? p.ValueChecked : Box.CheckState == CheckState.Indeterminate ? p.ValueGrayed : p.ValueUnchecked); };
            base.EditValue = false;
        }
        protected override Control CreateInner() => new CheckBox { AutoCheck = true };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        protected override void OnPropertiesChanged() { base.OnPropertiesChanged(); Box.Text = Properties.Caption; Box.ThreeState = Properties.AllowGrayed; if (Properties.Appearance.Options.UseTextOptions) Box.TextAlign = Editors.Align(Properties.Appearance.TextOptions.HAlignment, Properties.Appearance.TextOptions.VAlignment); if (Properties.GlyphAlignment == HorzAlignment.Far) Box.CheckAlign = ContentAlignment.MiddleRight; else if (Properties.GlyphAlignment == HorzAlignment.Center) Box.CheckAlign = ContentAlignment.MiddleCenter; }
        protected override void ApplyReadOnly(bool ro) { Box.AutoCheck = !ro; }
        protected override void ShowValue()
        {
            showing = true;
            try { Box.CheckState = CheckStateOf(EditValue); } finally { showing = false; }
        }
        CheckState CheckStateOf(object v)
        {
            var p = Properties;
            if (DevExpress.XtraEditors.Repository.DataHelper.ValuesEqual(v, p.ValueChecked)) return CheckState.Checked;
            if (DevExpress.XtraEditors.Repository.DataHelper.ValuesEqual(v, p.ValueUnchecked)) return CheckState.Unchecked;
            if (v is bool b) return b ? CheckState.Checked : CheckState.Unchecked;
            return p.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
        }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); Properties.RaiseCheckedChanged(this); CheckedChanged?.Invoke(this, EventArgs.Empty); CheckStateChanged?.Invoke(this, EventArgs.Empty); }
        public bool Checked { get => CheckStateOf(EditValue) == CheckState.Checked; set => EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; }
        public CheckState CheckState { get => CheckStateOf(EditValue); set => EditValue = value == CheckState.Checked ? Properties.ValueChecked : value == CheckState.Unchecked ? Properties.ValueUnchecked : Properties.ValueGrayed; }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        public override string Text { get => Properties.Caption ?? ""; set { Properties.Caption = value; Box.Text = value; } }
    }

    /// <summary>Numeric editor on a NumericUpDown; EditValue is a decimal.</summary>
    public class SpinEdit : BaseEdit
    {
        protected NumericUpDown Num => (NumericUpDown)inner;
        bool showing;
        public SpinEdit()
        {
            Num.Minimum = decimal.MinValue; Num.Maximum = decimal.MaxValue; Num.DecimalPlaces = 2;
            Num.ValueChanged += (s, e) => { if (!showing) SetValueFromInner(Num.Value); };
            Num.TextChanged += (s, e) => { if (!showing && decimal.TryParse(Num.Text, out var d)) SetValueFromInner(d); };
            base.EditValue = 0m;
        }
        protected override Control CreateInner() => new NumericUpDown { TextAlign = HorizontalAlignment.Right };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            var p = Properties;
            if (p.MinValue != 0 || p.MaxValue != 0) { Num.Minimum = p.MinValue; Num.Maximum = Math.Max(p.MinValue, p.MaxValue); }
            Num.Increment = p.Increment;
            Num.DecimalPlaces = p.IsFloatValue ? DecimalsOf(p) : 0;
        }
        static int DecimalsOf(RepositoryItemSpinEdit p)
        {
            var f = p.Mask.EditMask ?? p.DisplayFormat.FormatString ?? "";
            if (f.Length > 1 && (f[0] == 'n' || f[0] == 'N' || f[0] == 'f' || f[0] == 'F') && int.TryParse(f.Substring(1), out var d)) return Math.Min(d, 10);
            var dot = f.IndexOf('.'); if (dot >= 0) return Math.Min(f.Length - dot - 1, 10);
            return 2;
        }
        protected override void ApplyReadOnly(bool ro) { Num.ReadOnly = ro; Num.Increment = ro ? 0 : Properties.Increment; }
        protected override void ShowValue()
        {
            showing = true;
            try
            {
                decimal d = 0;
                try { if (EditValue != null) d = Convert.ToDecimal(EditValue); } catch (Exception) { }
                d = Math.Max(Num.Minimum, Math.Min(Num.Maximum, d));
                if (Num.Value != d) Num.Value = d;
            }
            finally { showing = false; }
        }
        public decimal Value { get { try { return EditValue == null ? 0 : Convert.ToDecimal(EditValue); } catch (Exception) { return 0; } } set => EditValue = value; }
        public override void SelectAll() => Num.Select(0, Num.Text.Length);
    }


    public class TimeEdit : BaseEdit
    {
        protected DateTimePicker Picker => (DateTimePicker)inner;
        bool showing;
        public TimeEdit() { Picker.ValueChanged += (s, e) => { if (!showing) SetValueFromInner(Picker.Value); }; base.EditValue = DateTime.Today; }
        protected override Control CreateInner() => new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeEdit();
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            var f = Properties.Mask.EditMask;
            if (!string.IsNullOrEmpty(f) && f.Length > 1) { Picker.Format = DateTimePickerFormat.Custom; Picker.CustomFormat = f; }
        }
        protected override void ApplyReadOnly(bool ro) { Picker.Enabled = !ro; }
        protected override void ShowValue()
        {
            showing = true;
            try { if (EditValue is DateTime d && d >= DateTimePicker.MinimumDateTime) Picker.Value = d; else if (EditValue is TimeSpan ts) Picker.Value = DateTime.Today + ts; }
            finally { showing = false; }
        }
        public DateTime Time { get => EditValue is DateTime d ? d : EditValue is TimeSpan ts ? DateTime.Today + ts : DateTime.MinValue; set => EditValue = value; }
    }


    public class ProgressBarControl : BaseEdit
    {
        protected ProgressBar Bar => (ProgressBar)inner;
        public ProgressBarControl() { base.EditValue = 0; }
        protected override Control CreateInner() => new ProgressBar { Style = ProgressBarStyle.Continuous };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        protected override void OnPropertiesChanged() { base.OnPropertiesChanged(); Bar.Minimum = Properties.Minimum; Bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum); Bar.Step = Properties.Step; ShowValue(); }
        protected override void ShowValue() { int v; try { v = EditValue == null ? 0 : Convert.ToInt32(EditValue); } catch (Exception) { v = 0; } Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, v)); }
        public int Position { get => Bar.Value; set => EditValue = value; }
        public void Increment(int val) => Position = Math.Min(Bar.Maximum, Position + val);
    }

    /// <summary>List box (data-bound or items) on a ListBox.</summary>
    public class BaseListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }
        public bool HotTrackItems { get; set; }
        public bool MultiColumnEnabled { get => MultiColumn; set => MultiColumn = value; }
        public new int ItemHeight { get => base.ItemHeight; set { if (value > 0) { DrawMode = DrawMode.OwnerDrawFixed; base.ItemHeight = value; } } }
        public event ListBoxDrawItemEventHandler DrawItemEx;
        public object GetItem(int index) => index >= 0 && index < Items.Count ? Items[index] : null;
        public object GetItemValue(int index) { var it = GetItem(index); return string.IsNullOrEmpty(ValueMember) ? it : DevExpress.XtraEditors.Repository.DataHelper.GetValue(it, ValueMember); }
        public string GetItemText(int index) => GetItemText(GetItem(index));
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            using (var c = new DevExpress.Utils.Drawing.GraphicsCache(e.Graphics))
            {
                var a = new AppearanceObject(); a.Assign(Appearance);
                var de = new ListBoxDrawItemEventArgs(c, a, e.Bounds, Items[e.Index], e.Index, e.State);
                DrawItemEx?.Invoke(this, de);
                if (de.Handled) return;
                if (a.Options.UseBackColor && (e.State & DrawItemState.Selected) == 0) a.DrawBackground(c, e.Bounds);
                using (var b = new SolidBrush((e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : a.Options.UseForeColor ? a.ForeColor : ForeColor))
                    e.Graphics.DrawString(GetItemText(Items[e.Index]), a.Options.UseFont ? a.Font : Font, b, e.Bounds, a.GetStringFormat());
            }
            base.OnDrawItem(e);
        }
    }
    public class ListBoxControl : BaseListBoxControl { }

    /// <summary>Checked list on a CheckedListBox; Items are CheckedListBoxItem with a value and check state.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public CheckedListBoxControl() { CheckOnClick = true; Items = new CheckedListBoxItemCollection(this); ItemCheck += (s, e) => { if (syncing) return; var it = Items.ItemAt(e.Index); if (it != null) it.SetState(e.NewValue); BeginInvokeChecked(e.Index); }; }
        bool syncing;
        internal void ShowState(CheckedListBoxItem it)
        {
            var i = Items.List.IndexOf(it);
            if (i < 0 || syncing) return;
            syncing = true;
            try { base.SetItemCheckState(i, it.CheckState); }
            finally { syncing = false; }
        }
        void BeginInvokeChecked(int index) { if (IsHandleCreated) BeginInvoke(new Action(() => ItemChecking(index))); else ItemChecking(index); }
        void ItemChecking(int index) => ItemCheckEx?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(index, Items.ItemAt(index)?.CheckState ?? CheckState.Unchecked));
        public new CheckedListBoxItemCollection Items { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }
        public bool HotTrackItems { get; set; }
        public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheckEx;
        public void CheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, true); }
        public void UnCheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, false); }
        public new void SetItemChecked(int i, bool v) => SetItemCheckState(i, v ? CheckState.Checked : CheckState.Unchecked);
        public new void SetItemCheckState(int i, CheckState s) { var it = Items.ItemAt(i); if (it != null) it.CheckState = s; base.SetItemCheckState(i, s); }
        public object GetItemValue(int i) => Items.ItemAt(i)?.Value;
        public new IList<object> CheckedItems => Enumerable.Range(0, Items.Count).Where(i => GetItemChecked(i)).Select(i => (object)Items.ItemAt(i)).ToList();
        public IList<int> CheckedIndicesList => Enumerable.Range(0, Items.Count).Where(i => GetItemChecked(i)).ToList();
        internal void SyncBase()
        {
            syncing = true;
            try
            {
                base.Items.Clear();
                foreach (var it in Items.List) { it.Owner = this; base.Items.Add(it); }
                for (int i = 0; i < Items.List.Count; i++) base.SetItemCheckState(i, Items.List[i].CheckState);
            }
            finally { syncing = false; }
        }
    }
    public class CheckedListBoxItemCollection : IEnumerable
    {
        readonly CheckedListBoxControl owner;
        internal readonly List<CheckedListBoxItem> List = new List<CheckedListBoxItem>();
        internal CheckedListBoxItemCollection(CheckedListBoxControl o) { owner = o; }
        public CheckedListBoxItem this[int i] => List[i];
        public CheckedListBoxItem this[object value] => List.FirstOrDefault(x => Equals(x.Value, value));
        internal CheckedListBoxItem ItemAt(int i) => i >= 0 && i < List.Count ? List[i] : null;
        public int Count => List.Count;
        public int Add(object o) { var it = o as CheckedListBoxItem ?? new CheckedListBoxItem(o); List.Add(it); owner.SyncBase(); return List.Count - 1; }
        public int Add(object value, bool isChecked) => Add(new CheckedListBoxItem(value, isChecked));
        public int Add(object value, string description) => Add(new CheckedListBoxItem(value, description));
        public int Add(object value, string description, CheckState state, bool enabled) => Add(new CheckedListBoxItem(value, description, state, enabled));
        public int Add(object value, CheckState state) => Add(new CheckedListBoxItem(value, state));
        public void AddRange(CheckedListBoxItem[] items) { List.AddRange(items); owner.SyncBase(); }
        public void AddRange(object[] items) { List.AddRange(items.Select(o => o as CheckedListBoxItem ?? new CheckedListBoxItem(o))); owner.SyncBase(); }
        public void Clear() { List.Clear(); owner.SyncBase(); }
        public void Remove(object o) { if (o is CheckedListBoxItem c) List.Remove(c); else List.RemoveAll(x => Equals(x.Value, o)); owner.SyncBase(); }
        public void RemoveAt(int i) { List.RemoveAt(i); owner.SyncBase(); }
        public void Insert(int i, object o) { List.Insert(i, o as CheckedListBoxItem ?? new CheckedListBoxItem(o)); owner.SyncBase(); }
        public int IndexOf(object o) => o is CheckedListBoxItem c ? List.IndexOf(c) : List.FindIndex(x => Equals(x.Value, o));
        public bool Contains(object o) => IndexOf(o) >= 0;
        public void BeginUpdate() { }
        public void EndUpdate() { owner.SyncBase(); }
        public IEnumerator GetEnumerator() => List.GetEnumerator();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
}

namespace DevExpress.XtraEditors.Calendar
{
    public class CustomDrawDayNumberCellEventArgs : EventArgs
    {
        public CustomDrawDayNumberCellEventArgs(DevExpress.Utils.Drawing.GraphicsCache cache, DateTime date, Rectangle bounds) { Cache = cache; Date = date; Bounds = bounds; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; }
        public Graphics Graphics => Cache?.Graphics;
        public DateTime Date { get; }
        public Rectangle Bounds { get; }
        public bool Selected { get; set; }
        public bool Inactive { get; set; }
        public bool Today { get; set; }
        public bool Handled { get; set; }
        public AppearanceObject Style { get; } = new AppearanceObject();
    }
    public delegate void CustomDrawDayNumberCellEventHandler(object sender, CustomDrawDayNumberCellEventArgs e);
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2 }
    /// <summary>Error icons next to controls, on an ErrorProvider.</summary>
    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer c) : base(c) { }
        /// <summary>
        /// The ErrorType is ignored, so every error shows the standard ErrorProvider icon, while
        /// DevExpress picks the icon by type.
        /// </summary>
        public void SetError(Control c, string text, ErrorType type) => SetError(c, text);
        /// <summary>
        /// HasErrors is always false in this stub, even after SetError, unlike DevExpress, which
        /// reports whether any error is set.
        /// </summary>
        public bool HasErrors => false;
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>Two panels with a splitter; SplitterPosition is the width of Panel1.</summary>
    public class SplitContainerControl : System.Windows.Forms.SplitContainer
    {
        SplitPanelVisibility panelVisibility;
        public int SplitterPosition { get => SplitterDistance; set => SplitterDistance = value; }
        public SplitPanelVisibility PanelVisibility
        {
            get => panelVisibility;
            set { panelVisibility = value; Panel1Collapsed = value == SplitPanelVisibility.Panel2; Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
    }
}
