// Stand-in for the DevExpress library: how the persistence library's in-memory store writes member values (text; references as "Type|key").
using System;
using System.ComponentModel;
using System.Globalization;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    internal static class ValueSerializer
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static string ToStorage(object value, XPMemberInfo member)
        {
            if (value == null) return null;
            if (member.Converter != null) value = member.Converter.ConvertToStorageType(value);
            if (value == null) return null;
            var pb = value as PersistentBase;
            if (pb != null) return pb.GetType().FullName + "|" + Session.KeyToString(pb.ClassInfo.GetId(pb));
            if (value is byte[]) return Convert.ToBase64String((byte[])value);
            if (value is DateTime) return ((DateTime)value).ToString("o", Inv);
            if (value is TimeSpan) return ((TimeSpan)value).ToString("c", Inv);
            if (value is Guid) return ((Guid)value).ToString("D");
            if (value is Enum) return value.ToString();
            if (value is double) return ((double)value).ToString("R", Inv);
            if (value is float) return ((float)value).ToString("R", Inv);
            if (value is IConvertible) return Convert.ToString(value, Inv);
            var tc = TypeDescriptor.GetConverter(value.GetType());
            return tc.CanConvertTo(typeof(string)) ? tc.ConvertToInvariantString(value) : value.ToString();
        }

        public static object FromStorage(string s, XPMemberInfo member, Session session)
        {
            Type t = member.Converter != null ? member.Converter.StorageType : member.MemberType;
            object v = Parse(s, t, session);
            if (member.Converter != null) v = member.Converter.ConvertFromStorageType(v);
            return v;
        }

        static object Parse(string s, Type t, Session session)
        {
            if (s == null) return null;
            var u = Nullable.GetUnderlyingType(t) ?? t;
            if (u == typeof(string)) return s;
            if (u == typeof(byte[])) return Convert.FromBase64String(s);
            if (u == typeof(DateTime)) return DateTime.Parse(s, Inv, DateTimeStyles.RoundtripKind);
            if (u == typeof(TimeSpan)) return TimeSpan.Parse(s, Inv);
            if (u == typeof(Guid)) return new Guid(s);
            if (u.IsEnum) return Enum.Parse(u, s);
            if (u == typeof(object) || typeof(PersistentBase).IsAssignableFrom(u) || u.IsInterface)
            {
                int bar = s.LastIndexOf('|');
                if (bar > 0) return session.LoadReference(s.Substring(0, bar), s.Substring(bar + 1));
                return u == typeof(object) ? s : null;
            }
            if (typeof(IConvertible).IsAssignableFrom(u)) return Convert.ChangeType(s, u, Inv);
            var tc = TypeDescriptor.GetConverter(u);
            return tc.CanConvertFrom(typeof(string)) ? tc.ConvertFromInvariantString(s) : null;
        }
    }
}
