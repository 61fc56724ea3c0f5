// Stand-in for the DevExpress WinForms suite: DevExpress.XtraTab (on TabControl), the tile control of
// DevExpress.XtraEditors (a panel of large buttons raising ItemClick/ItemPress), DevExpress.XtraBars
// (imported only), DevExpress.XtraSplashScreen / DevExpress.XtraWaitForm (splash and wait
// forms shown as plain forms), DevExpress.XtraScheduler.DateNavigator (a MonthCalendar), and the empty
// namespaces the code imports. Only the members this project calls. Not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
    public enum TabOrientation { Default, Horizontal, Vertical }
    public enum ClosePageButtonShowMode { Default, InAllTabPageHeaders, InActiveTabPageHeader, InTabControlHeader, InActiveTabPageAndTabControlHeader, InAllTabPagesAndTabControlHeader, InActiveTabPageHeaderAndOnMouseHover }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public class TabPageChangingEventArgs : TabPageChangedEventArgs { public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { } public bool Cancel { get; set; } }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    /// <summary>A tab page; a hidden page (PageVisible false) stays in its control's TabPages but shows no tab.</summary>
    public class XtraTabPage : TabPage
    {
        bool pageVisible = true, pageEnabled = true;
        public XtraTabPage() { UseVisualStyleBackColor = true; }
        public XtraTabPage(string text) : this() { Text = text; }
        public PageAppearance Appearance { get; } = new PageAppearance();
        /// <summary>
        /// The page's Image is only stored in this stub, and ImagePadding likewise has no effect;
        /// no image is drawn in the tab header. DevExpress draws the page image in the header
        /// beside the text.
        /// </summary>
        public Image Image { get; set; }
        public Padding ImagePadding { get; set; }
        public XtraTabControl TabControl { get; internal set; }
        public bool PageEnabled { get => pageEnabled; set { pageEnabled = value; Enabled = value; } }
        public bool PageVisible { get => pageVisible; set { if (pageVisible == value) return; pageVisible = value; TabControl?.SyncPages(); } }
    }

    /// <summary>All pages of a tab control, hidden ones included; the visible ones are the TabControl's tabs.</summary>
    public class XtraTabPageCollection : IList<XtraTabPage>, IList
    {
        readonly List<XtraTabPage> list = new List<XtraTabPage>();
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl o) { owner = o; }
        public XtraTabControl TabControl => owner;
        public XtraTabPage this[int i] { get => list[i]; set { list[i] = value; value.TabControl = owner; owner.SyncPages(); } }
        public int Count => list.Count;
        public void Add(XtraTabPage p) => Insert(list.Count, p);
        public XtraTabPage Add(string text) { var p = new XtraTabPage(text); Add(p); return p; }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) if (!list.Contains(p)) { p.TabControl = owner; list.Add(p); } owner.SyncPages(); }
        public void Insert(int index, XtraTabPage p) { if (list.Contains(p)) list.Remove(p); p.TabControl = owner; list.Insert(Math.Max(0, Math.Min(index, list.Count)), p); owner.SyncPages(); }
        public bool Remove(XtraTabPage p) { if (!list.Remove(p)) return false; p.TabControl = null; owner.SyncPages(); return true; }
        public void RemoveAt(int i) => Remove(list[i]);
        public void Clear() { foreach (var p in list) p.TabControl = null; list.Clear(); owner.SyncPages(); }
        public bool Contains(XtraTabPage p) => list.Contains(p);
        public int IndexOf(XtraTabPage p) => list.IndexOf(p);
        public void CopyTo(XtraTabPage[] a, int i) => list.CopyTo(a, i);
        public bool IsReadOnly => false;
        public IEnumerator<XtraTabPage> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
        internal void AddFromControls(XtraTabPage p) { if (!list.Contains(p)) { p.TabControl = owner; list.Add(p); } }
        object IList.this[int i] { get => list[i]; set => this[i] = (XtraTabPage)value; }
        int IList.Add(object o) { Add((XtraTabPage)o); return list.Count - 1; }
        bool IList.Contains(object o) => o is XtraTabPage p && list.Contains(p);
        int IList.IndexOf(object o) => o is XtraTabPage p ? list.IndexOf(p) : -1;
        void IList.Insert(int i, object o) => Insert(i, (XtraTabPage)o);
        void IList.Remove(object o) { if (o is XtraTabPage p) Remove(p); }
        bool IList.IsFixedSize => false;
        object ICollection.SyncRoot => this;
        bool ICollection.IsSynchronized => false;
        void ICollection.CopyTo(Array a, int i) => ((ICollection)list).CopyTo(a, i);
    }

    /// <summary>Tabs on a TabControl, with page-changing events that can cancel.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        DefaultBoolean showTabHeader = DefaultBoolean.Default;
        XtraTabPage prevPage;
        bool syncing;
        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            Selecting += (s, e) =>
            {
                var p = e.TabPage as XtraTabPage;
                if (p != null && !p.PageEnabled) { e.Cancel = true; return; }
                if (SelectedPageChanging != null) { var a = new TabPageChangingEventArgs(prevPage, p); SelectedPageChanging(this, a); e.Cancel = a.Cancel; }
            };
            SelectedIndexChanged += (s, e) =>
            {
                if (syncing) return;
                var p = SelectedTab as XtraTabPage;
                var old = prevPage; prevPage = p;
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(old, p));
            };
        }
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public new Padding Padding { get; set; }
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public TabHeaderLocation HeaderLocation { get => (TabHeaderLocation)(int)Alignment; set => Alignment = (TabAlignment)(int)value; }
        /// <summary>
        /// HeaderOrientation is stored but ignored here, so headers keep the orientation the
        /// WinForms TabControl gives them. DevExpress turns header text vertical or horizontal
        /// according to this value.
        /// </summary>
        public TabOrientation HeaderOrientation { get; set; }
        /// <summary>
        /// ClosePageButtonShowMode is stored but ignored: no close buttons are ever drawn, and
        /// CloseButtonClick fires only through RaiseClose. DevExpress draws close buttons in the
        /// headers the mode names and raises the event when one is clicked.
        /// </summary>
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        /// <summary>
        /// Custom header buttons are only kept in a list and never drawn, so
        /// CustomHeaderButtonClick fires only through RaiseCustomHeaderButtonClick. DevExpress
        /// draws these buttons in the header area and raises the event when the user clicks one.
        /// </summary>
        public DevExpress.XtraTab.Buttons.CustomHeaderButtonCollection CustomHeaderButtons { get; } = new DevExpress.XtraTab.Buttons.CustomHeaderButtonCollection();
        public event DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventHandler CustomHeaderButtonClick;
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public event EventHandler CloseButtonClick;
        public int TabPageWidth { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public DefaultBoolean ShowTabHeader
        {
            get => showTabHeader;
            set
            {
                showTabHeader = value;
                if (value == DefaultBoolean.False) { base.Appearance = TabAppearance.FlatButtons; ItemSize = new Size(0, 1); SizeMode = TabSizeMode.Fixed; }
                else { base.Appearance = TabAppearance.Normal; SizeMode = TabSizeMode.Normal; ItemSize = new Size(58, 18); }
            }
        }
        public new XtraTabPageCollection TabPages { get; }
        /// <summary>A page selected before it was added (the designer's order); selected once it is shown.</summary>
        XtraTabPage pendingPage;
        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set { if (value != null && value.PageVisible && base.TabPages.Contains(value)) SelectedTab = value; else pendingPage = value; } }
        public int SelectedTabPageIndex { get => SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage); set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; } }
        /// <summary>Shows the visible pages of TabPages, in order, as the control's tabs.</summary>
        internal void SyncPages()
        {
            var want = TabPages.Where(p => p.PageVisible).ToList();
            var have = base.TabPages.Cast<TabPage>().ToList();
            if (want.SequenceEqual(have)) return;
            var sel = pendingPage != null && want.Contains(pendingPage) ? pendingPage : SelectedTab;
            if (sel == pendingPage) pendingPage = null;
            syncing = true;
            SuspendLayout();
            try
            {
                foreach (var p in have) if (!want.Contains(p)) base.TabPages.Remove(p);
                for (int i = 0; i < want.Count; i++)
                {
                    var cur = base.TabPages.Cast<TabPage>().ToList();
                    if (i < cur.Count && cur[i] == want[i]) continue;
                    if (cur.Contains(want[i])) base.TabPages.Remove(want[i]);
                    base.TabPages.Insert(i, want[i]);
                }
            }
            finally { ResumeLayout(); syncing = false; }
            if (sel != null && want.Contains(sel) && SelectedTab != sel) SelectedTab = sel;
            if (SelectedTab != prevPage) { var old = prevPage; prevPage = SelectedTab as XtraTabPage; SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(old, prevPage)); }
        }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (!syncing && e.Control is XtraTabPage p) TabPages.AddFromControls(p); }
        internal void RaiseCustomHeaderButtonClick(DevExpress.XtraTab.Buttons.CustomHeaderButton b) => CustomHeaderButtonClick?.Invoke(this, new DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventArgs(b, SelectedTabPage));
        internal void RaiseClose() => CloseButtonClick?.Invoke(this, EventArgs.Empty);
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTab.Buttons
{
    public class CustomHeaderButton : DevExpress.XtraEditors.Controls.EditorButton
    {
        public CustomHeaderButton() { }
        public CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines kind) : base(kind) { }
        public CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines kind, string caption, int width, bool enabled, bool visible, DevExpress.XtraEditors.ImageLocation imageLocation, Image image, DevExpress.Utils.SerializableAppearanceObject appearance, string toolTip, object tag, DevExpress.Utils.SuperToolTip superTip, bool enableImageTransparency)
            : base(kind, caption) { Width = width; Enabled = enabled; Visible = visible; Image = image; ToolTip = toolTip; Tag = tag; }
    }
    public class CustomHeaderButtonCollection : List<CustomHeaderButton>
    {
        public void AddRange(CustomHeaderButton[] bs) => base.AddRange(bs);
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class CustomHeaderButtonEventArgs : EventArgs
    {
        public CustomHeaderButtonEventArgs(DevExpress.XtraTab.Buttons.CustomHeaderButton button, XtraTabPage page) { Button = button; ActivePage = page; }
        public DevExpress.XtraTab.Buttons.CustomHeaderButton Button { get; }
        public XtraTabPage ActivePage { get; }
    }
    public delegate void CustomHeaderButtonEventHandler(object sender, CustomHeaderButtonEventArgs e);
}

namespace DevExpress.XtraEditors
{
    public enum TileItemContentAlignment { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, Manual }
    public enum TileItemImageScaleMode { Default, NoScale, Stretch, StretchHorizontal, StretchVertical, ZoomInside, ZoomOutside, Squeeze }
    public enum TileControlImageToTextAlignment { None, Left, Top, Right, Bottom }
    public enum TileItemSize { Default, Small, Medium, Wide, Large }
    public enum TileItemCheckMode { None, Single, Multiple }

    public class TileItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Selected { get; } = new AppearanceObject();
    }

    /// <summary>Text or image placed in a tile.</summary>
    public class TileItemElement
    {
        string text = ""; Image image;
        internal TileItem Owner;
        public string Text { get => text; set { text = value ?? ""; Owner?.Changed(); } }
        public Image Image { get => image; set { image = value; Owner?.Changed(); } }
        public TileItemContentAlignment TextAlignment { get; set; }
        public TileItemContentAlignment ImageAlignment { get; set; }
        public TileItemImageScaleMode ImageScaleMode { get; set; }
        public TileControlImageToTextAlignment ImageToTextAlignment { get; set; }
        public int ImageToTextIndent { get; set; }
        public Size ImageSize { get; set; }
        public Point ImageLocation { get; set; }
        public TileItemAppearances Appearance { get; } = new TileItemAppearances();
        public int MaxWidth { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
    public class TileItemElementCollection : List<TileItemElement>
    {
        readonly TileItem owner;
        internal TileItemElementCollection(TileItem o) { owner = o; }
        public new void Add(TileItemElement e) { e.Owner = owner; e.Appearance.Normal.Changed += (s, a) => owner.Changed(); base.Add(e); owner.Changed(); }
        public TileItemElement Add() { var e = new TileItemElement(); Add(e); return e; }
        public void AddRange(TileItemElement[] es) { foreach (var e in es) Add(e); }
    }

    public class TileItemEventArgs : EventArgs
    {
        public TileItemEventArgs(TileItem item) { Item = item; }
        public TileItem Item { get; }
    }
    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);

    /// <summary>A tile: a large button showing its elements' text and image.</summary>
    public class TileItem : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { Changed(); }
        bool enabled = true, visible = true, isChecked;
        internal Button Button;
        public TileItem() { Elements = new TileItemElementCollection(this); AppearanceItem.Normal.Changed += (s, e) => Changed(); }
        public TileItemElementCollection Elements { get; }
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
        public int Id { get; set; }
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        TileItemSize itemSize;
        public TileItemSize ItemSize { get => itemSize; set { itemSize = value; Changed(); } }
        public bool IsLarge { get => ItemSize == TileItemSize.Wide || ItemSize == TileItemSize.Large; set => ItemSize = value ? TileItemSize.Wide : TileItemSize.Medium; }
        public bool Enabled { get => enabled; set { enabled = value; Changed(); } }
        public bool Visible { get => visible; set { visible = value; Group?.Control?.Rebuild(); } }
        public bool Checked { get => isChecked; set { isChecked = value; Changed(); } }
        public string Text { get => Elements.Count > 0 ? Elements[0].Text : ""; set { if (Elements.Count == 0) Elements.Add(new TileItemElement()); Elements[0].Text = value; } }
        public Image Image { get => Elements.Count > 0 ? Elements[0].Image : null; set { if (Elements.Count == 0) Elements.Add(new TileItemElement()); Elements[0].Image = value; } }
        public TileItemContentAlignment TextAlignment { get => Elements.Count > 0 ? Elements[0].TextAlignment : default; set { if (Elements.Count == 0) Elements.Add(new TileItemElement()); Elements[0].TextAlignment = value; } }
        public TileItemContentAlignment ImageAlignment { get => Elements.Count > 0 ? Elements[0].ImageAlignment : default; set { if (Elements.Count == 0) Elements.Add(new TileItemElement()); Elements[0].ImageAlignment = value; } }
        public TileItemImageScaleMode ImageScaleMode { get => Elements.Count > 0 ? Elements[0].ImageScaleMode : default; set { if (Elements.Count == 0) Elements.Add(new TileItemElement()); Elements[0].ImageScaleMode = value; } }
        public TileControlImageToTextAlignment ImageToTextAlignment { get; set; }
        public Padding Padding { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public TileGroup Group { get; internal set; }
        public TileControl Control => Group?.Control;
        public event TileItemClickEventHandler ItemClick;
        public event TileItemClickEventHandler ItemPress;
        public event TileItemClickEventHandler CheckedChanged;
        internal void RaiseClick() { if (!enabled) return; ItemClick?.Invoke(this, new TileItemEventArgs(this)); Control?.RaiseControlItemClick(this); }
        internal void RaisePress() { if (!enabled) return; ItemPress?.Invoke(this, new TileItemEventArgs(this)); Control?.RaiseControlItemPress(this); }
        internal void RaiseChecked() => CheckedChanged?.Invoke(this, new TileItemEventArgs(this));
        internal void Changed() { if (Button != null) TileControl.Apply(this, Button); }
    }
    public class TileItemCollection : List<TileItem>
    {
        readonly TileGroup owner;
        internal TileItemCollection(TileGroup g) { owner = g; }
        public new void Add(TileItem i) { i.Group = owner; base.Add(i); owner.Control?.Rebuild(); }
        public void AddRange(TileItem[] items) { foreach (var i in items) { i.Group = owner; base.Add(i); } owner.Control?.Rebuild(); }
        public new void Remove(TileItem i) { base.Remove(i); owner.Control?.Rebuild(); }
        public new void Clear() { base.Clear(); owner.Control?.Rebuild(); }
        public new void Insert(int index, TileItem i) { i.Group = owner; base.Insert(index, i); owner.Control?.Rebuild(); }
    }
    public class TileGroup : Component
    {
        bool visible = true;
        public TileGroup() { Items = new TileItemCollection(this); }
        public TileItemCollection Items { get; }
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public object Tag { get; set; }
        public bool Visible { get => visible; set { visible = value; Control?.Rebuild(); } }
        public TileControl Control { get; internal set; }
    }
    public class TileGroupCollection : List<TileGroup>
    {
        readonly TileControl owner;
        internal TileGroupCollection(TileControl c) { owner = c; }
        public new void Add(TileGroup g) { g.Control = owner; base.Add(g); owner.Rebuild(); }
        public void AddRange(TileGroup[] gs) { foreach (var g in gs) { g.Control = owner; base.Add(g); } owner.Rebuild(); }
        public new void Remove(TileGroup g) { base.Remove(g); owner.Rebuild(); }
        public new void Clear() { base.Clear(); owner.Rebuild(); }
    }
    public class TileControlAppearances { public AppearanceObject Normal { get; } = new AppearanceObject(); public AppearanceObject Hovered { get; } = new AppearanceObject(); public AppearanceObject Pressed { get; } = new AppearanceObject(); public AppearanceObject Selected { get; } = new AppearanceObject(); }

    /// <summary>A panel of large buttons, one per visible tile of its visible groups.</summary>
    public class TileControl : FlowLayoutPanel, ISupportInitialize
    {
        int updating; int itemSize = 120;
        public TileControl() { AutoScroll = true; Groups = new TileGroupCollection(this); WrapContents = true; }
        public TileGroupCollection Groups { get; }
        public TileControlAppearances AppearanceItem { get; } = new TileControlAppearances();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public int ItemSize { get => itemSize; set { itemSize = value; Rebuild(); } }
        public int MaxId { get; set; }
        /// <summary>
        /// AllowDrag is stored only; tiles here can never be dragged to new places. DevExpress lets
        /// the user rearrange tiles by dragging when this is true.
        /// </summary>
        public bool AllowDrag { get; set; }
        public int IndentBetweenItems { get; set; } = 8;
        public int IndentBetweenGroups { get; set; } = 16;
        public Padding ItemPadding { get; set; }
        /// <summary>
        /// Orientation is stored but ignored: tiles always flow across the FlowLayoutPanel and wrap
        /// onto new rows, whatever its value. DevExpress lays groups out side by side or one above
        /// another depending on it, and the same goes for RowCount and ColumnCount below.
        /// </summary>
        public new Orientation Orientation { get; set; }
        public HorzAlignment HorizontalContentAlignment { get; set; }
        public VertAlignment VerticalContentAlignment { get; set; }
        public int RowCount { get; set; }
        public int ColumnCount { get; set; }
        public TileItemCheckMode ItemCheckMode { get; set; }
        public TileItem SelectedItem { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public int Position { get; set; }
        public event TileItemClickEventHandler ItemClick;
        public event TileItemClickEventHandler ItemPress;
        public event TileItemClickEventHandler ItemCheckedChanged;
        public void BeginUpdate() => updating++;
        public void EndUpdate() { if (updating > 0) updating--; Rebuild(); }
        public void BeginInit() => updating++;
        public void EndInit() { if (updating > 0) updating--; Rebuild(); }
        internal void RaiseItemClick(TileItem i) { i.RaisePress(); i.RaiseClick(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }
        internal void RaiseControlItemClick(TileItem i) => ItemClick?.Invoke(this, new TileItemEventArgs(i));
        internal void RaiseControlItemPress(TileItem i) => ItemPress?.Invoke(this, new TileItemEventArgs(i));
        internal void Rebuild()
        {
            if (updating > 0) return;
            SuspendLayout();
            try
            {
                foreach (Control c in Controls.Cast<Control>().ToList()) { Controls.Remove(c); c.Dispose(); }
                foreach (var g in Groups.Where(x => x.Visible))
                    foreach (var it in g.Items.Where(x => x.Visible))
                    {
                        var b = new Button { Tag = it, TextImageRelation = TextImageRelation.ImageAboveText, FlatStyle = FlatStyle.Flat, Margin = new Padding(IndentBetweenItems / 2) };
                        var item = it;
                        b.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) item.RaisePress(); };
                        b.Click += (s, e) =>
                        {
                            if (ItemCheckMode != TileItemCheckMode.None) { item.Checked = !item.Checked; item.RaiseChecked(); ItemCheckedChanged?.Invoke(this, new TileItemEventArgs(item)); }
                            SelectedItem = item;
                            item.RaiseClick();
                        };
                        it.Button = b;
                        Apply(it, b);
                        Controls.Add(b);
                    }
            }
            finally { ResumeLayout(); }
        }
        internal static void Apply(TileItem it, Button b)
        {
            var tc = it.Control;
            if (tc != null)
            {
                int size = tc.ItemSize, gap = tc.IndentBetweenItems;
                var w = it.ItemSize == TileItemSize.Small ? size / 2 : it.IsLarge ? size * 2 + gap : size;
                var h = it.ItemSize == TileItemSize.Small ? size / 2 : it.ItemSize == TileItemSize.Large ? size * 2 + gap : size;
                b.Size = new Size(w, h);
            }
            // HTML text formatting (<size=20>, <br>, ...) is drawn as plain text: line breaks kept, tags dropped.
            b.Text = System.Text.RegularExpressions.Regex.Replace(string.Join(Environment.NewLine, it.Elements.Where(e => !string.IsNullOrEmpty(e.Text)).Select(e => e.Text)).Replace("<br>", Environment.NewLine), "<[^>]*>", "");
            b.Image = it.Elements.Select(e => e.Image).FirstOrDefault(i => i != null);
            b.Enabled = it.Enabled;
            var a = new AppearanceObject();
            a.Assign(it.Control?.AppearanceItem.Normal ?? new AppearanceObject());
            a.Combine(it.AppearanceItem.Normal);
            if (it.Elements.Count > 0) a.Combine(it.Elements[0].Appearance.Normal);
            b.BackColor = a.Options.UseBackColor && !a.BackColor.IsEmpty ? a.BackColor : SystemColors.ControlLight;
            if (a.Options.UseForeColor) b.ForeColor = a.ForeColor;
            if (a.Options.UseFont) b.Font = a.Font;
            b.FlatAppearance.BorderSize = it.Checked ? 3 : 1;
        }
    }
}

namespace DevExpress.XtraBars { internal static class NamespaceMarker { } }

namespace DevExpress.XtraSplashScreen
{
    public enum SplashFormStartPosition { Default, Manual, CenterScreen }
    public enum ParentFormState { Locked, Unlocked }

    /// <summary>A splash form: a plain borderless form.</summary>
    public class SplashScreen : DevExpress.XtraEditors.XtraForm
    {
        public SplashScreen() { FormBorderStyle = FormBorderStyle.None; StartPosition = FormStartPosition.CenterScreen; ShowInTaskbar = false; }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }

    /// <summary>Shows the splash or wait form it is given (non-modal, on the calling thread) and passes captions and commands to it; every call is harmless when none is open.</summary>
    public class SplashScreenManager : Component
    {
        static SplashScreenManager current;
        Form form;
        public SplashScreenManager() { }
        public SplashScreenManager(Control parent, Type formType, bool useFadeIn, bool useFadeOut) { ParentForm = parent; ActiveSplashFormTypeInfo = formType; }
        public SplashScreenManager(IContainer c) { c?.Add(this); }
        public static SplashScreenManager Default => current;
        public Control ParentForm { get; set; }
        public Type ActiveSplashFormTypeInfo { get; set; }
        public bool IsSplashFormVisible => form != null && !form.IsDisposed && form.Visible;
        public static void ShowForm(Type formType) => ShowForm(null, formType, false, false, false);
        public static void ShowForm(Type formType, bool useFadeIn, bool useFadeOut) => ShowForm(null, formType, useFadeIn, useFadeOut, false);
        public static void ShowForm(Control parent, Type formType) => ShowForm(parent, formType, false, false, false);
        public static void ShowForm(Control parent, Type formType, bool useFadeIn, bool useFadeOut) => ShowForm(parent, formType, useFadeIn, useFadeOut, false);
        /// <summary>
        /// useFadeIn and useFadeOut are ignored, so the form appears and vanishes at once, whereas
        /// DevExpress fades it when they are true. Because the form also lives on the caller's
        /// thread, it is repainted only when that thread pumps messages, unlike DevExpress, which
        /// runs splash forms on a thread of their own.
        /// </summary>
        public static void ShowForm(Control parent, Type formType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            if (current != null && current.IsSplashFormVisible)
            {
                if (throwExceptionIfAlreadyOpened) throw new InvalidOperationException("Splash form has already been opened.");
                return;
            }
            var m = new SplashScreenManager(parent, formType, useFadeIn, useFadeOut);
            m.Open();
            current = m;
        }
        /// <summary>
        /// The start position and location are dropped here. The form is centred on a visible
        /// parent, or on the screen when there is none, whereas DevExpress places it at loc when
        /// pos is Manual.
        /// </summary>
        public static void ShowForm(Control parent, Type formType, bool useFadeIn, bool useFadeOut, SplashFormStartPosition pos, Point loc) => ShowForm(parent, formType, useFadeIn, useFadeOut, false);
        /// <summary>
        /// The ParentFormState argument is ignored, so the parent form stays usable while the
        /// splash is shown. DevExpress disables the parent for that time when the state is Locked.
        /// </summary>
        public static void ShowForm(Control parent, Type formType, bool useFadeIn, bool useFadeOut, ParentFormState state) => ShowForm(parent, formType, useFadeIn, useFadeOut, false);
        public static void ShowDefaultWaitForm() => ShowForm(null, typeof(DevExpress.XtraWaitForm.DemoWaitForm), false, false, false);
        public static void ShowDefaultWaitForm(string caption, string description) { ShowDefaultWaitForm(); current?.SetWaitFormCaption(caption); current?.SetWaitFormDescription(description); }
        public static void CloseForm() => CloseForm(false);
        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            var m = current;
            current = null;
            if (m == null || !m.IsSplashFormVisible) { if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("Splash form has already been closed."); m?.Close(); return; }
            m.Close();
        }
        /// <summary>
        /// closingDelay and parent are ignored, and the form closes at once. DevExpress waits the
        /// given number of milliseconds before closing it.
        /// </summary>
        public static void CloseForm(bool throwExceptionIfAlreadyClosed, int closingDelay, Control parent) => CloseForm(throwExceptionIfAlreadyClosed);
        /// <summary>
        /// waitForClose is ignored as well. Closing always happens synchronously here, because
        /// Close disposes the form before returning.
        /// </summary>
        public static void CloseForm(bool throwExceptionIfAlreadyClosed, int closingDelay, Control parent, bool waitForClose) => CloseForm(throwExceptionIfAlreadyClosed);
        void Open()
        {
            if (ActiveSplashFormTypeInfo == null || !typeof(Form).IsAssignableFrom(ActiveSplashFormTypeInfo)) return;
            form = (Form)Activator.CreateInstance(ActiveSplashFormTypeInfo);
            form.ShowInTaskbar = false;
            form.TopMost = true;
            if (ParentForm != null && !ParentForm.IsDisposed && ParentForm.Visible) { var r = ParentForm.RectangleToScreen(ParentForm.ClientRectangle); form.StartPosition = FormStartPosition.Manual; form.Location = new Point(r.Left + (r.Width - form.Width) / 2, r.Top + (r.Height - form.Height) / 2); }
            form.Show();
            form.Refresh();
        }
        void Close() { if (form != null && !form.IsDisposed) { form.Close(); form.Dispose(); } form = null; }
        public void CloseWaitForm() { Close(); if (current == this) current = null; }
        public void SetWaitFormCaption(string caption) { if (form is DevExpress.XtraWaitForm.WaitForm w) { w.SetCaption(caption); w.Refresh(); } }
        public void SetWaitFormDescription(string description) { if (form is DevExpress.XtraWaitForm.WaitForm w) { w.SetDescription(description); w.Refresh(); } }
        public void SendCommand(Enum cmd, object arg)
        {
            if (form is DevExpress.XtraWaitForm.WaitForm w) w.ProcessCommand(cmd, arg);
            else if (form is SplashScreen s) s.ProcessCommand(cmd, arg);
            form?.Refresh();
        }
        public void WaitForSplashFormClose() { while (IsSplashFormVisible) { Application.DoEvents(); System.Threading.Thread.Sleep(20); } }
        public void Invoke(Action a) => a();
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>Caption and description labels with a marquee bar.</summary>
    public class ProgressPanel : Panel
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 22, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        readonly Label description = new Label { Dock = DockStyle.Top, Height = 20 };
        readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Top, Height = 12, Style = ProgressBarStyle.Marquee };
        public ProgressPanel() { Controls.Add(bar); Controls.Add(description); Controls.Add(caption); Height = 60; }
        public string Caption { get => caption.Text; set => caption.Text = value; }
        public string Description { get => description.Text; set => description.Text = value; }
        public bool ShowCaption { get => caption.Visible; set => caption.Visible = value; }
        public bool ShowDescription { get => description.Visible; set => description.Visible = value; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public bool AutoHeight { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
    }

    /// <summary>A wait form: a small borderless form whose caption and description can be set.</summary>
    public class WaitForm : DevExpress.XtraEditors.XtraForm
    {
        public WaitForm() { FormBorderStyle = FormBorderStyle.None; StartPosition = FormStartPosition.CenterScreen; ShowInTaskbar = false; }
        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }

    public class DemoWaitForm : WaitForm
    {
        protected readonly ProgressPanel progressPanel1 = new ProgressPanel { Dock = DockStyle.Fill, Caption = "Proszę czekać", Description = "Wczytywanie ..." };
        public DemoWaitForm() { ClientSize = new Size(246, 73); Controls.Add(progressPanel1); }
        public override void SetCaption(string caption) { base.SetCaption(caption); progressPanel1.Caption = caption; }
        public override void SetDescription(string description) { base.SetDescription(description); progressPanel1.Description = description; }
    }
}

namespace DevExpress.XtraScheduler
{
    /// <summary>A month calendar with a selected DateTime.</summary>
    public class DateNavigator : MonthCalendar, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public DateNavigator() { MaxSelectionCount = 1; DateChanged += (s, e) => { EditDateModified?.Invoke(this, EventArgs.Empty); DateTimeChanged?.Invoke(this, EventArgs.Empty); }; }
        public DateTime DateTime { get => SelectionStart; set { if (value >= MinDate && value <= MaxDate) SetDate(value); } }
        public DateTime EditValue { get => DateTime; set => DateTime = value; }
        public bool Multiselect { get => MaxSelectionCount > 1; set => MaxSelectionCount = value ? 62 : 1; }
        public DateTime? HotDate { get; set; }
        public new bool ShowTodayCircle { get => base.ShowTodayCircle; set => base.ShowTodayCircle = value; }
        public bool ShowTodayButton { get; set; } = true;
        public bool ShowWeekNumbers2 { get => ShowWeekNumbers; set => ShowWeekNumbers = value; }
        public CalendarAppearance AppearanceCalendar { get; } = new CalendarAppearance();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceWeekNumber { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles ButtonsStyle { get; set; }
        public event EventHandler EditDateModified;
        public event EventHandler DateTimeChanged;
        /// <summary>
        /// This event is never raised with real arguments: only NoDraw invokes it, and it passes
        /// null event args. DevExpress raises it for each day cell while painting, so a handler
        /// that reads its arguments would fail here.
        /// </summary>
        public event DevExpress.XtraEditors.Calendar.CustomDrawDayNumberCellEventHandler CustomDrawDayNumberCell;
        internal void NoDraw() => CustomDrawDayNumberCell?.Invoke(this, null);
    }
    public class CalendarAppearance : AppearanceObject
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
    }
}
