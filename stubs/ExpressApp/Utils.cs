// Stand-in for the DevExpress library: the application framework's utilities (BoolList, captions, images, enum captions).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace DevExpress.ExpressApp.Utils
{
    /// <summary>A set of keyed flags whose result is true only when every flag is true.</summary>
    public class BoolList
    {
        readonly Dictionary<string, bool> items = new Dictionary<string, bool>();
        readonly bool emptyValue;
        bool lastResult;
        public BoolList() : this(true) { }
        public BoolList(bool emptyValue) { this.emptyValue = emptyValue; lastResult = emptyValue; }
        public event EventHandler<EventArgs> ResultValueChanged;
        public event EventHandler<EventArgs> Changed;
        public bool ResultValue => items.Count == 0 ? emptyValue : items.Values.All(v => v);
        public bool this[string key] { get => items.TryGetValue(key, out bool v) ? v : emptyValue; set => SetItemValue(key, value); }
        public int Count => items.Count;
        public IEnumerable<string> GetKeys() => items.Keys.ToList();
        public bool Contains(string key) => items.ContainsKey(key);
        public void SetItemValue(string key, bool value) { items[key] = value; OnChanged(); }
        public void RemoveItem(string key) { if (items.Remove(key)) OnChanged(); }
        public void Clear() { items.Clear(); OnChanged(); }
        void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
            bool result = ResultValue;
            if (result != lastResult) { lastResult = result; ResultValueChanged?.Invoke(this, EventArgs.Empty); }
        }
        public static implicit operator bool(BoolList list) => list != null && list.ResultValue;
        public override string ToString() => ResultValue.ToString();
    }

    public static class CaptionHelper
    {
        /// <summary>The member's display name from its attributes, else its name split at capitals.</summary>
        public static string GetMemberCaption(Type type, string memberName)
        {
            var info = DevExpress.ExpressApp.XafTypesInfo.Instance.FindTypeInfo(type)?.FindMember(memberName);
            return info != null ? info.DisplayName : SplitName(memberName);
        }
        public static string GetClassCaption(string typeName)
        {
            var info = DevExpress.ExpressApp.XafTypesInfo.Instance.FindTypeInfo(typeName);
            if (info == null) return typeName;
            var modelCaption = info.Type.GetCustomAttributes(typeof(DevExpress.ExpressApp.Model.ModelDefaultAttribute), true).Cast<DevExpress.ExpressApp.Model.ModelDefaultAttribute>().FirstOrDefault(a => a.PropertyName == "Caption");
            return modelCaption != null ? modelCaption.PropertyValue : GetDisplayName(info.Type);
        }
        public static string GetLocalizedText(string group, string name) => name;
        public static string GetLocalizedText(string group, string name, params object[] args) => string.Format(name, args);
        internal static string GetDisplayName(MemberInfo member)
        {
            var xaf = member.GetCustomAttributes(typeof(DevExpress.ExpressApp.DC.XafDisplayNameAttribute), true).FirstOrDefault() as DevExpress.ExpressApp.DC.XafDisplayNameAttribute;
            if (xaf != null) return xaf.DisplayName;
            foreach (var a in member.GetCustomAttributes(true))
                if (a.GetType().Name == "DisplayNameAttribute") return (string)a.GetType().GetProperty("DisplayName").GetValue(a);
            return SplitName(member.Name);
        }
        internal static string SplitName(string name)
        {
            if (string.IsNullOrEmpty(name)) return name;
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                if (i > 0 && char.IsUpper(name[i]) && !char.IsUpper(name[i - 1])) sb.Append(' ');
                sb.Append(name[i]);
            }
            return sb.ToString();
        }
    }

    public class ImageInfo
    {
        public ImageInfo(string name, Image image) { ImageName = name; Image = image; }
        public string ImageName { get; }
        public Image Image { get; }
        public bool IsEmpty => Image == null;
    }

    /// <summary>Images by name from the folder "Images" beside the program, when it holds them.</summary>
    public class ImageLoader
    {
        public static ImageLoader Instance { get; } = new ImageLoader();
        readonly Dictionary<string, ImageInfo> cache = new Dictionary<string, ImageInfo>();
        public ImageInfo GetImageInfo(string imageName)
        {
            if (imageName == null) return new ImageInfo(null, null);
            if (!cache.TryGetValue(imageName, out var info))
            {
                Image img = null;
                foreach (var ext in new[] { ".png", ".jpg", ".bmp", ".ico" })
                {
                    var path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images", imageName + ext);
                    if (System.IO.File.Exists(path)) { img = Image.FromFile(path); break; }
                }
                cache[imageName] = info = new ImageInfo(imageName, img);
            }
            return info;
        }
        public ImageInfo GetLargeImageInfo(string imageName) => GetImageInfo(imageName);
        public ImageInfo GetEnumValueImageInfo(object value) => GetImageInfo(GetEnumValueImageName(value));
        /// <summary>The image name of an enumeration value: its ImageName attribute, else none.</summary>
        public string GetEnumValueImageName(object value)
        {
            if (value == null) return null;
            var field = value.GetType().GetField(value.ToString());
            return (field?.GetCustomAttributes(typeof(DevExpress.Persistent.Base.ImageNameAttribute), false).FirstOrDefault() as DevExpress.Persistent.Base.ImageNameAttribute)?.ImageName;
        }
    }

    /// <summary>Captions of an enumeration's values, from their display-name attributes.</summary>
    public class EnumDescriptor
    {
        readonly Type enumType;
        public EnumDescriptor(Type enumType) { this.enumType = enumType; }
        public Type EnumType => enumType;
        public Array Values => Enum.GetValues(enumType);
        public string GetCaption(object value)
        {
            if (value == null) return string.Empty;
            var field = enumType.GetField(Enum.GetName(enumType, value) ?? value.ToString());
            return field != null ? CaptionHelper.GetDisplayName(field) : value.ToString();
        }
        public object ParseCaption(string caption)
        {
            foreach (var v in Enum.GetValues(enumType)) if (GetCaption(v) == caption) return v;
            return null;
        }
        public static string GetEnumValueCaption(object value) => value == null ? string.Empty : new EnumDescriptor(value.GetType()).GetCaption(value);
    }

    public static class Guard
    {
        public static void ArgumentNotNull(object value, string name) { if (value == null) throw new ArgumentNullException(name); }
    }
}
