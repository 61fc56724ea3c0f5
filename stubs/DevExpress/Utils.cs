// Stand-in for the DevExpress WinForms suite (DevExpress.Utils, .Utils.Menu, .Utils.Drawing, .LookAndFeel,
// .Skins, .Data): plain WinForms classes with only the members this project calls. Not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipIconSize { Small, Large }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom }
    public enum GroupElementLocation { Default, BeforeText, AfterText }
    public enum Locations { Default, Left, Top, Right, Bottom }

    /// <summary>Value format of a column or editor: FormatType plus a .NET format string.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }
        public string GetDisplayText(object val)
        {
            if (val == null || val is DBNull) return "";
            if (!string.IsNullOrEmpty(FormatString) && val is IFormattable f)
            {
                var fs = FormatString;
                try { return fs.Contains("{") ? string.Format(Format, fs, val) : f.ToString(fs, Format); } catch (FormatException) { }
            }
            return Convert.ToString(val);
        }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
        /// <summary>
        /// Trimming is not applied here, unlike DevExpress, which maps it onto the string format.
        /// </summary>
        public StringFormat GetStringFormat()
        {
            var sf = new StringFormat();
            sf.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            sf.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap == WordWrap.NoWrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
            return sf;
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
    }

    /// <summary>Colours, font and text layout of one visual element.</summary>
    public class AppearanceObject
    {
        Color backColor, foreColor, borderColor;
        Font font;
        public AppearanceObject() { }
        public AppearanceObject(string name) { Name = name; }
        public string Name { get; set; }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = !value.IsEmpty; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = !value.IsEmpty; Changed?.Invoke(this, EventArgs.Empty); } }
        /// <summary>
        /// Setting BorderColor or Image raises no Changed here, while DevExpress raises Changed for
        /// every appearance property.
        /// </summary>
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = !value.IsEmpty; } }
        public Font Font { get => font ?? Control.DefaultFont; set { font = value; Options.UseFont = value != null; Changed?.Invoke(this, EventArgs.Empty); } }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public TextOptions TextOptions { get; } = new TextOptions();
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public event EventHandler Changed;
        public Font GetFont() => Font;
        public StringFormat GetStringFormat() => TextOptions.GetStringFormat();
        public Brush GetForeBrush(GraphicsCache cache) => cache.GetSolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor);
        /// <summary>
        /// Reset leaves TextOptions and UseBorderColor untouched in this stub; DevExpress Reset
        /// restores them to defaults too.
        /// </summary>
        public void Reset() { backColor = foreColor = borderColor = BackColor2 = Color.Empty; font = null; Image = null; Options.UseBackColor = Options.UseForeColor = Options.UseFont = false; }
        public void Assign(AppearanceObject src)
        {
            if (src == null) return;
            backColor = src.backColor; BackColor2 = src.BackColor2; foreColor = src.foreColor; borderColor = src.borderColor; font = src.font; Image = src.Image;
            TextOptions.HAlignment = src.TextOptions.HAlignment; TextOptions.VAlignment = src.TextOptions.VAlignment; TextOptions.WordWrap = src.TextOptions.WordWrap;
            Options.UseBackColor = src.Options.UseBackColor; Options.UseForeColor = src.Options.UseForeColor; Options.UseFont = src.Options.UseFont;
        }
        public void Combine(AppearanceObject src)
        {
            if (src == null) return;
            if (src.Options.UseBackColor) { backColor = src.backColor; BackColor2 = src.BackColor2; Options.UseBackColor = true; }
            if (src.Options.UseForeColor) { foreColor = src.foreColor; Options.UseForeColor = true; }
            if (src.Options.UseFont) { font = src.font; Options.UseFont = true; }
        }
        public void FillRectangle(GraphicsCache cache, Rectangle r) => DrawBackground(cache, r);
        public void DrawBackground(GraphicsCache cache, Rectangle r) => DrawBackground(cache.Graphics, cache, r);
        public void DrawBackground(Graphics g, GraphicsCache cache, Rectangle r)
        {
            if (BackColor.IsEmpty) return;
            if (!BackColor2.IsEmpty && r.Width > 0 && r.Height > 0)
                using (var b = new System.Drawing.Drawing2D.LinearGradientBrush(r, BackColor, BackColor2, GradientMode)) g.FillRectangle(b, r);
            else using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, r);
        }
        public void DrawString(GraphicsCache cache, string text, Rectangle r) => DrawString(cache, text, r, GetStringFormat());
        public void DrawString(GraphicsCache cache, string text, Rectangle r, StringFormat sf)
        { using (var b = new SolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor)) cache.Graphics.DrawString(text ?? "", Font, b, r, sf); }
        public void DrawString(GraphicsCache cache, string text, Rectangle r, Brush brush) => cache.Graphics.DrawString(text ?? "", Font, brush, r, GetStringFormat());
        public SizeF CalcTextSize(Graphics g, string text, int width) => g.MeasureString(text ?? "", Font, width);
        public SizeF CalcTextSize(GraphicsCache cache, string text, int width) => cache.Graphics.MeasureString(text ?? "", Font, width);
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
        public SerializableAppearanceObject() { }
        public SerializableAppearanceObject(string name) : base(name) { }
    }



    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public ToolTipControlInfo(object obj, string text, string title) : this(obj, text) { Title = title; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public ToolTipIconType IconType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object selectedObject, ToolTipControlInfo info, Point controlMousePosition)
        { SelectedControl = control; SelectedObject = selectedObject; Info = info; ControlMousePosition = controlMousePosition; }
        public Control SelectedControl { get; }
        public object SelectedObject { get; set; }
        public ToolTipControlInfo Info { get; set; }
        public Point ControlMousePosition { get; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Shows tooltips for the controls that use it; asks GetActiveObjectInfo for the text under the mouse.</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
        public int InitialDelay { get => tip.InitialDelay; set => tip.InitialDelay = value; }
        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
        public int ReshowDelay { get => tip.ReshowDelay; set => tip.ReshowDelay = value; }
        /// <summary>
        /// Rounded, AllowHtmlText, IconSize, IconType and Appearance are only stored here and never
        /// reach the WinForms ToolTip; DevExpress applies them when drawing hints.
        /// </summary>
        public bool Rounded { get; set; }
        public bool AllowHtmlText { get; set; }
        public ToolTipIconSize IconSize { get; set; }
        public ToolTipIconType IconType { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        readonly HashSet<Control> attached = new HashSet<Control>();
        /// <summary>
        /// Only Info.Text is shown here; the Title and IconType of the returned info are ignored,
        /// unlike DevExpress.
        /// </summary>
        internal void Attach(Control c)
        {
            if (c == null || !attached.Add(c)) return;
            c.MouseMove += (s, e) =>
            {
                if (GetActiveObjectInfo == null) return;
                var a = new ToolTipControllerGetActiveObjectInfoEventArgs(c, null, null, e.Location);
                GetActiveObjectInfo(this, a);
                var t = a.Info?.Text;
                if (tip.GetToolTip(c) != (t ?? "")) tip.SetToolTip(c, t ?? "");
            };
        }
        public void SetToolTip(Control c, string text) => tip.SetToolTip(c, text);
        public void ShowHint(string text) => ShowHint(text, Cursor.Position);
        public void ShowHint(string text, Point screenPoint) => ShowHint(text, "", screenPoint);
        public void ShowHint(string text, string title, Point screenPoint)
        {
            tip.ToolTipTitle = title ?? "";
            var f = Form.ActiveForm;
            if (f != null) tip.Show(text, f, f.PointToClient(screenPoint), tip.AutoPopDelay > 0 ? tip.AutoPopDelay : 5000);
        }
        public void ShowHint(ToolTipControlInfo info) => ShowHint(info?.Text);
        public void HideHint() { var f = Form.ActiveForm; if (f != null) tip.Hide(f); }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    public class SuperToolTip
    {
        public List<object> Items { get; } = new List<object>();
    }

}

namespace DevExpress.Utils.Drawing
{
    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    /// <summary>Wraps a Graphics with cached brushes and pens.</summary>
    public class GraphicsCache : IDisposable
    {
        readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();
        public GraphicsCache(Graphics g) { Graphics = g; }
        public GraphicsCache(PaintEventArgs e) { Graphics = e.Graphics; }
        public Graphics Graphics { get; }
        public Brush GetSolidBrush(Color c) { if (!brushes.TryGetValue(c, out var b)) brushes[c] = b = new SolidBrush(c); return b; }
        /// <summary>
        /// Each call creates a new Pen that the caller must dispose; DevExpress caches pens in the
        /// GraphicsCache and frees them with it.
        /// </summary>
        public Pen GetPen(Color c) => new Pen(c);
        public Pen GetPen(Color c, int width) => new Pen(c, width);
        public Font GetFont(Font f, FontStyle style) => new Font(f, style);
        public void FillRectangle(Brush b, Rectangle r) => Graphics.FillRectangle(b, r);
        public void FillRectangle(Color c, Rectangle r) => Graphics.FillRectangle(GetSolidBrush(c), r);
        public void DrawRectangle(Pen p, Rectangle r) => Graphics.DrawRectangle(p, r);
        public void DrawString(string s, Font f, Brush b, Rectangle r, StringFormat sf) => Graphics.DrawString(s, f, b, r, sf);
        public void DrawString(string s, Font f, Brush b, RectangleF r, StringFormat sf) => Graphics.DrawString(s, f, b, r, sf);
        public void DrawImage(Image img, Rectangle r) => Graphics.DrawImage(img, r);
        public void DrawLine(Pen p, Point a, Point b) => Graphics.DrawLine(p, a, b);
        public SizeF CalcTextSize(string s, Font f, StringFormat sf, int width) => Graphics.MeasureString(s, f, width, sf);
        public void Dispose() { foreach (var b in brushes.Values) b.Dispose(); brushes.Clear(); }
    }

    /// <summary>Base of draw arguments: a graphics cache and bounds.</summary>
    public class ObjectInfoArgs
    {
        public ObjectInfoArgs() { }
        public ObjectInfoArgs(GraphicsCache cache) { Cache = cache; }
        public GraphicsCache Cache { get; set; }
        public Graphics Graphics => Cache?.Graphics;
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
    }
    public class StyleObjectInfoArgs : ObjectInfoArgs
    {
        public StyleObjectInfoArgs() { }
        public StyleObjectInfoArgs(GraphicsCache cache) : base(cache) { }
        public StyleObjectInfoArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) : base(cache) { Bounds = bounds; SetAppearance(appearance); }
        public StyleObjectInfoArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, ObjectState state) : this(cache, bounds, appearance) { State = state; }
        public AppearanceObject Appearance { get; private set; } = new AppearanceObject();
        public void SetAppearance(AppearanceObject a) { Appearance = a ?? new AppearanceObject(); }
    }
    public class ObjectPainter
    {
        public virtual void DrawObject(ObjectInfoArgs e)
        {
            // Only the background is filled here; DevExpress painters draw the whole element.
            if (e is StyleObjectInfoArgs s) s.Appearance.DrawBackground(e.Cache, e.Bounds);
        }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>A menu command: caption, image, click handler; shown as a ToolStripMenuItem.</summary>
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
        /// <summary>
        /// The disabled image is ignored here; DevExpress keeps it for the item's disabled state.
        /// </summary>
        public DXMenuItem(string caption, EventHandler click, Image image, Image imageDisabled) : this(caption, click, image) { }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public Shortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event EventHandler Click;
        protected internal virtual void OnClick() => Click?.Invoke(this, EventArgs.Empty);
        internal virtual ToolStripItem CreateToolStripItem()
        {
            // Shortcut is not passed on, so the menu shows no key text and the key does nothing,
            // unlike DevExpress.
            var it = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible, Tag = this };
            if (!Appearance.ForeColor.IsEmpty) it.ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseFont) it.Font = Appearance.Font;
            it.Click += (s, e) => OnClick();
            return it;
        }
    }


    public class DXMenuItemCollection : List<DXMenuItem> { }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
        public event EventHandler BeforePopup;
        internal override ToolStripItem CreateToolStripItem()
        {
            var it = (ToolStripMenuItem)base.CreateToolStripItem();
            // BeforePopup fires once while the strip is built, not each time the submenu opens as
            // in DevExpress.
            BeforePopup?.Invoke(this, EventArgs.Empty);
            foreach (var i in Items) { if (i.BeginGroup && it.DropDownItems.Count > 0) it.DropDownItems.Add(new ToolStripSeparator()); it.DropDownItems.Add(i.CreateToolStripItem()); }
            return it;
        }
    }

    public enum MenuViewType { Menu, Toolbar, RibbonMiniToolbar }

    /// <summary>A pop-up menu shown as a ContextMenuStrip.</summary>
    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() { }
        public DXPopupMenu(EventHandler beforePopup) { if (beforePopup != null) BeforePopup += beforePopup; }
        public MenuViewType MenuViewType { get; set; }
        public event EventHandler CloseUp;
        public ContextMenuStrip CreateStrip()
        {
            var cms = new ContextMenuStrip();
            foreach (var i in Items) { if (i.Visible == false) continue; if (i.BeginGroup && cms.Items.Count > 0) cms.Items.Add(new ToolStripSeparator()); cms.Items.Add(i.CreateToolStripItem()); }
            cms.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            return cms;
        }
        /// <summary>
        /// The root menu's own BeforePopup never fires here, and MenuViewType is ignored;
        /// DevExpress raises BeforePopup before showing.
        /// </summary>
        public void ShowPopup(Control control, Point pos) => CreateStrip().Show(control, pos);
    }

}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public string SkinName { get; set; } = "";
        public string ActiveSkinName => SkinName;
        public void SetStyle(LookAndFeelStyle style, bool useWindowsXPTheme, bool useDefaultLookAndFeel) { Style = style; UseWindowsXPTheme = useWindowsXPTheme; UseDefaultLookAndFeel = useDefaultLookAndFeel; }
        public void Assign(UserLookAndFeel src) { if (src == null) return; Style = src.Style; SkinName = src.SkinName; UseDefaultLookAndFeel = src.UseDefaultLookAndFeel; UseWindowsXPTheme = src.UseWindowsXPTheme; }
    }

}

namespace DevExpress.Skins
{
    using DevExpress.Utils;
    /// <summary>Skin element lookup; there are no skins here, so every element reports its defaults.</summary>
    public class SkinElement
    {
        public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();
        public Color Color { get; set; }
    }
    public class Skin
    {
        readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();
        public SkinElement this[string name] { get { if (!elements.TryGetValue(name, out var e)) elements[name] = e = new SkinElement(); return e; } }
        public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();
    }
    public static class GridSkins
    {
        public const string OptShowTreeLine = "ShowTreeLine";
        static readonly Skin skin = new Skin();
        /// <summary>
        /// The provider is ignored and one shared skin with empty elements is returned, so every
        /// lookup gives defaults, unlike the active skin DevExpress returns.
        /// </summary>
        public static Skin GetSkin(object provider) => skin;
    }
}
