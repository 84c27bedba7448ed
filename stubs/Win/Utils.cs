// Stand-in for the DevExpress library: DevExpress.Utils (appearances, tooltips, menus, frames),
// LookAndFeel, Skins and UserSkins. Appearances are property bags that pass font and colours on to
// the control that owns them; skins and look-and-feel do nothing visible.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Top, Bottom, Left, Right }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
        public bool UseImageAlign { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
    }

    /// <summary>Font, colours and text options of a control part; raises Changed so the owner can apply them.</summary>
    public class AppearanceObject
    {
        Font font; Color backColor, foreColor;
        public event EventHandler Changed;
        public static Font DefaultFont => Control.DefaultFont;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get { return font ?? Control.DefaultFont; } set { font = value; OnChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Color BorderColor { get; set; }
        public Image Image { get; set; }
        public ContentAlignment ImageAlign { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        public float FontSizeDelta { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public Font GetFont() { return Font; }
        public void Assign(AppearanceObject source)
        {
            font = source.font; backColor = source.backColor; foreColor = source.foreColor; OnChanged();
        }
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>Passes the set font and colours on to a control.</summary>
        public void ApplyTo(Control control)
        {
            if (font != null) control.Font = font;
            if (!foreColor.IsEmpty) control.ForeColor = foreColor;
            if (!backColor.IsEmpty && backColor.A == 255) control.BackColor = backColor;
        }
        internal static AppearanceObject For(Control control)
        {
            var a = new AppearanceObject();
            a.Changed += (s, e) => a.ApplyTo(control);
            return a;
        }
    }

    public class AppearanceDefault : AppearanceObject { }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
        public string GetDisplayText(object value)
        {
            if (value == null) return "";
            return string.IsNullOrEmpty(FormatString) || !(value is IFormattable f) ? value.ToString() : f.ToString(FormatString, null);
        }
    }

    public class ImageCollection : Component
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container.Add(this); }
        public ImageList.ImageCollection Images => list.Images;
        public Size ImageSize { get { return list.ImageSize; } set { list.ImageSize = value; } }
        readonly ImageList list = new ImageList();
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public int ImageToTextDistance { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
    }
    public class ToolTipTitleItem : ToolTipItem { }

    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
        public DefaultBoolean AllowHtmlText { get; set; }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object @object, string text) { Object = @object; Text = text; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public int Interval { get; set; }
        public bool ImmediateToolTip { get; set; }
        public ToolTipIconType IconType { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object obj, ToolTipControlInfo info, Point controlMousePosition)
        { SelectedControl = control; SelectedObject = obj; Info = info; ControlMousePosition = controlMousePosition; }
        public Control SelectedControl { get; }
        public object SelectedObject { get; set; }
        public ToolTipControlInfo Info { get; set; }
        public Point ControlMousePosition { get; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Asks its handlers what to show for the point under the mouse and shows it in a WinForms tooltip.</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        object shownObject;
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container.Add(this); }
        public static ToolTipController DefaultController { get; } = new ToolTipController();
        public bool Rounded { get; set; }
        public bool AllowHtmlText { get; set; }
        public int InitialDelay { get { return tip.InitialDelay; } set { tip.InitialDelay = value; } }
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>Makes the controller watch a control's mouse moves.</summary>
        public void Attach(Control control)
        {
            control.MouseMove += (s, e) => ShowFor(control, e.Location);
            control.MouseLeave += (s, e) => { tip.Hide(control); shownObject = null; };
        }
        void ShowFor(Control control, Point p)
        {
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, null, null, p);
            GetActiveObjectInfo?.Invoke(this, args);
            var info = args.Info;
            if (info == null) { if (shownObject != null) tip.Hide(control); shownObject = null; return; }
            if (Equals(info.Object, shownObject)) return;
            shownObject = info.Object;
            tip.ToolTipTitle = info.Title ?? "";
            string text = info.Text;
            if (info.SuperTip != null) text = string.Join(Environment.NewLine, info.SuperTip.Items.ConvertAll(i => i.Text));
            tip.Show(text ?? "", control, p.X + 16, p.Y + 16);
        }
    }

    public class ImageOptions
    {
        public Image Image { get; set; }
        public object ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
        public DevExpress.XtraEditors.ImageLocation Location { get; set; }
        public event EventHandler Changed;
        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; if (click != null) Click += click; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public event EventHandler Click;
        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }
    public class DXMenuItemCollection : List<DXMenuItem> { }
    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
    }
    public class DXPopupMenu : DXSubMenuItem { }
}

namespace DevExpress.Utils.Frames
{
    /// <summary>A panel that shows a note (hint) text.</summary>
    public class NotePanel : Label { }
    public class NotePanelEx : NotePanel { }
    /// <summary>The caption strip of a window template.</summary>
    public class ApplicationCaption8_1 : Label { }
}

namespace DevExpress.Utils.Drawing
{
    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public Graphics Graphics { get; set; }
    }
    public class IndicatorObjectInfoArgs : ObjectInfoArgs
    {
        public string DisplayText { get; set; }
        public int ImageIndex { get; set; } = -1;
        public bool IsRowIndicator { get; set; } = true;
    }
}

namespace DevExpress.LookAndFeel
{
    public enum TouchUIMode { Default, True, False }
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>Look-and-feel settings; they are kept but change nothing on screen.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public TouchUIMode TouchUIMode { get; set; }
        public string SkinName { get; set; } = "DevExpress Style";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container.Add(this); }
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static bool FormSkinsEnabled { get; private set; }
        public static void EnableFormSkins() { FormSkinsEnabled = true; }
        public static void EnableMdiFormSkins() { }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register() { }
    }
}
