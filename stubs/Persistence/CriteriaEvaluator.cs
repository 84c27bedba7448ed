// Stand-in for the DevExpress library: the evaluator of the persistence library's criteria language over objects (members, operators, functions, aggregates, joins).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace DevExpress.Data.Filtering.Helpers
{
    internal static class CriteriaEvaluator
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly Dictionary<string, CriteriaOperator> parsed = new Dictionary<string, CriteriaOperator>();

        public static CriteriaOperator ParseCached(string text)
        {
            lock (parsed)
            {
                CriteriaOperator op;
                if (!parsed.TryGetValue(text, out op)) { op = CriteriaOperator.Parse(text); parsed[text] = op; }
                return op;
            }
        }

        sealed class Ctx
        {
            public Session Session;
            public IList TopSet;
            /// <summary>The object outside the current aggregate, which ^. reads.</summary>
            public object Parent;
            /// <summary>A query (as the database runs it): a null met in a comparison gives "unknown", except against a null literal or parameter.</summary>
            public bool Query;
        }

        public static bool Fit(CriteriaOperator criteria, object obj, Session session, bool query = false)
        {
            if (ReferenceEquals(criteria, null)) return true;
            return ToBool(Eval(criteria, obj, new Ctx { Session = session, Query = query }));
        }

        public static object Evaluate(CriteriaOperator expression, object obj, Session session)
        {
            if (ReferenceEquals(expression, null)) return null;
            return Eval(expression, obj, new Ctx { Session = session ?? (obj is PersistentBase ? ((PersistentBase)obj).Session : null) });
        }

        public static object EvaluateOnSet(CriteriaOperator expression, IList set, Session session)
        {
            return Eval(expression, set.Count > 0 ? set[0] : null, new Ctx { Session = session, TopSet = set });
        }

        public static List<object> Sort(List<object> list, SortingCollection sorting, Session session)
        {
            if (sorting == null || sorting.Count == 0 || list.Count < 2) return list;
            IOrderedEnumerable<object> ordered = null;
            foreach (var sp in sorting)
            {
                var prop = sp.Property;
                Func<object, object> key = o => Evaluate(prop, o, session);
                var cmp = Comparer<object>.Create(CompareForSort);
                if (ordered == null) ordered = sp.Direction == SortingDirection.Descending ? list.OrderByDescending(key, cmp) : list.OrderBy(key, cmp);
                else ordered = sp.Direction == SortingDirection.Descending ? ordered.ThenByDescending(key, cmp) : ordered.ThenBy(key, cmp);
            }
            return ordered.ToList();
        }

        public static int CompareForSort(object a, object b)
        {
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            var pa = a as PersistentBase; var pb = b as PersistentBase;
            if (pa != null && pb != null) return Compare(Session.KeyToString(PersistentBase.KeyOf(a)), Session.KeyToString(PersistentBase.KeyOf(b)));
            return Compare(a, b);
        }

        // ----- evaluation

        static object Eval(CriteriaOperator op, object obj, Ctx ctx)
        {
            if (ReferenceEquals(op, null)) return null;
            var v = op as OperandValue; if (v != null) return v.Value;
            var p = op as OperandProperty;
            if (p != null) return p.PropertyName.StartsWith("^.") ? GetPath(ctx.Parent, p.PropertyName.Substring(2)) : GetPath(obj, p.PropertyName);
            var b = op as BinaryOperator; if (b != null) return EvalBinary(b, obj, ctx);
            var g = op as GroupOperator;
            if (g != null)
            {
                bool and = g.OperatorType == GroupOperatorType.And, unknown = false;
                foreach (var x in g.Operands)
                {
                    if (ReferenceEquals(x, null)) continue;
                    var r = Eval(x, obj, ctx);
                    if (r == null) unknown = true;
                    else if (ToBool(r) != and) return !and;
                }
                return unknown ? null : (object)and;
            }
            var u = op as UnaryOperator;
            if (u != null)
            {
                var val = Eval(u.Operand, obj, ctx);
                switch (u.OperatorType)
                {
                    case UnaryOperatorType.Not: return val == null ? (object)null : !ToBool(val);
                    case UnaryOperatorType.IsNull: return IsNullValue(val);
                    case UnaryOperatorType.Minus: return val == null ? null : Arith(0, val, BinaryOperatorType.Minus);
                    case UnaryOperatorType.Plus: return val;
                    default: return val == null ? null : (object)~Convert.ToInt64(val, Inv);
                }
            }
            var i = op as InOperator;
            if (i != null)
            {
                var left = Eval(i.LeftOperand, obj, ctx);
                if (left == null && ctx.Query) return null;
                foreach (var x in i.Operands) if (AreEqual(left, Eval(x, obj, ctx))) return true;
                return false;
            }
            var bt = op as BetweenOperator;
            if (bt != null)
            {
                var t = Eval(bt.TestExpression, obj, ctx); var lo = Eval(bt.BeginExpression, obj, ctx); var hi = Eval(bt.EndExpression, obj, ctx);
                if (t == null || lo == null || hi == null) return ctx.Query ? null : (object)false;
                return Compare(t, lo) >= 0 && Compare(t, hi) <= 0;
            }
            var f = op as FunctionOperator; if (f != null) return EvalFunction(f, obj, ctx);
            var a = op as AggregateOperand;
            if (a != null)
            {
                IEnumerable items;
                if (a.IsTopLevel)
                {
                    if (ctx.TopSet != null) items = ctx.TopSet;
                    else if (obj is IEnumerable && !(obj is string)) items = (IEnumerable)obj;
                    else throw new InvalidOperationException("Top-level aggregate " + a + " needs a set of objects");
                }
                else items = GetPath(obj, a.CollectionProperty.PropertyName) as IEnumerable;
                return Aggregate(items, a.Condition, a.AggregateType, a.AggregatedExpression, new Ctx { Session = ctx.Session, Query = ctx.Query, Parent = obj });
            }
            var j = op as JoinOperand;
            if (j != null)
            {
                var type = TypeRegistry.Find(j.JoinTypeName);
                if (type == null) throw new InvalidOperationException("Unknown class in join: " + j.JoinTypeName);
                var session = ctx.Session ?? (obj is PersistentBase ? ((PersistentBase)obj).Session : XpoDefault.Session);
                return Aggregate(session.AllObjects(type, false), j.Condition, j.AggregateType, j.AggregatedExpression, new Ctx { Session = session, Query = ctx.Query, Parent = obj });
            }
            throw new NotSupportedException("Criteria operator " + op.GetType().Name);
        }

        static object Aggregate(IEnumerable items, CriteriaOperator condition, Aggregate type, CriteriaOperator expr, Ctx ctx)
        {
            var inner = ctx;
            var list = new List<object>();
            if (items != null)
                foreach (var it in items)
                {
                    if (it is PersistentBase && ((PersistentBase)it).IsDeleted) continue;
                    if (ReferenceEquals(condition, null) || ToBool(Eval(condition, it, inner))) list.Add(it);
                }
            switch (type)
            {
                case Filtering.Aggregate.Exists: return list.Count > 0;
                case Filtering.Aggregate.Count: return list.Count;
                case Filtering.Aggregate.Single: return list.Count == 0 ? null : ReferenceEquals(expr, null) ? list[0] : Eval(expr, list[0], inner);
            }
            var values = list.Select(o => Eval(expr, o, inner)).Where(x => x != null && !(x is DBNull)).ToList();
            if (values.Count == 0) return null;
            switch (type)
            {
                case Filtering.Aggregate.Max: return values.Aggregate((x, y) => Compare(x, y) >= 0 ? x : y);
                case Filtering.Aggregate.Min: return values.Aggregate((x, y) => Compare(x, y) <= 0 ? x : y);
                case Filtering.Aggregate.Sum: return values.Aggregate((x, y) => Arith(x, y, BinaryOperatorType.Plus));
                default:
                    var sum = values.Aggregate((x, y) => Arith(x, y, BinaryOperatorType.Plus));
                    return sum is decimal ? (object)((decimal)sum / values.Count) : Convert.ToDouble(sum, Inv) / values.Count;
            }
        }

        /// <summary>A member path that goes on through a collection's objects: the collection and the rest of the path.</summary>
        sealed class ThroughCollection { public IEnumerable Items; public string Rest; }

        /// <summary>Reads a dotted member path; a null on the way gives null.</summary>
        public static object GetPath(object obj, string path)
        {
            if (path == null) return obj;
            if (path.StartsWith("^.")) path = path.Substring(2);
            var parts = path.Split('.');
            for (int k = 0; k < parts.Length; k++)
            {
                var part = parts[k];
                if (obj == null) return null;
                if (part == "This" || part == "this") continue;
                var pb = obj as PersistentBase;
                if (pb != null) { obj = pb.GetMemberValue(part); continue; }
                var t = obj.GetType();
                var pi = t.GetProperty(part, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
                if (pi != null) { obj = pi.GetValue(obj, null); continue; }
                var fi = t.GetField(part, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
                if (fi != null) { obj = fi.GetValue(obj); continue; }
                if (obj is IEnumerable) return new ThroughCollection { Items = (IEnumerable)obj, Rest = string.Join(".", parts, k, parts.Length - k) };
                throw new InvalidOperationException("Member '" + part + "' not found in " + t.FullName);
            }
            return obj;
        }

        static object EvalBinary(BinaryOperator b, object obj, Ctx ctx)
        {
            var l = Eval(b.LeftOperand, obj, ctx);
            var r = Eval(b.RightOperand, obj, ctx);
            if (l is DBNull) l = null; if (r is DBNull) r = null;
            // A path through a collection ([ItemGeneralDetails].[ItemName.ItemType] = ?) compares the collection's objects: one that fits is enough.
            var tc = l as ThroughCollection;
            if (tc != null && b.OperatorType <= BinaryOperatorType.Like)
                return Aggregate(tc.Items, new BinaryOperator(new OperandProperty(tc.Rest), new OperandValue(r), b.OperatorType), Filtering.Aggregate.Exists, null, new Ctx { Session = ctx.Session, Query = ctx.Query, Parent = obj });
            if (ctx.Query && b.OperatorType <= BinaryOperatorType.Like && (l == null || r == null))
            {
                if (!IsNullLiteral(b.LeftOperand) && !IsNullLiteral(b.RightOperand)) return null;
                if (b.OperatorType == BinaryOperatorType.Equal) return l == null && r == null;
                if (b.OperatorType == BinaryOperatorType.NotEqual) return !(l == null && r == null);
                return null;
            }
            // Two members that are both null are not equal, as references compared by their keys (a missing one has none):
            // only a null literal or parameter, or Is Null, matches a null.
            if (l == null && r == null && (b.OperatorType == BinaryOperatorType.Equal || b.OperatorType == BinaryOperatorType.NotEqual) && !IsNullLiteral(b.LeftOperand) && !IsNullLiteral(b.RightOperand))
                return b.OperatorType == BinaryOperatorType.NotEqual;
            switch (b.OperatorType)
            {
                case BinaryOperatorType.Equal: return AreEqual(l, r);
                case BinaryOperatorType.NotEqual: return !AreEqual(l, r);
                case BinaryOperatorType.Greater: return l != null && r != null && Compare(l, r) > 0;
                case BinaryOperatorType.Less: return l != null && r != null && Compare(l, r) < 0;
                case BinaryOperatorType.GreaterOrEqual: return l != null && r != null && Compare(l, r) >= 0;
                case BinaryOperatorType.LessOrEqual: return l != null && r != null && Compare(l, r) <= 0;
                case BinaryOperatorType.Like: return l != null && r != null && Like(ToStr(l), ToStr(r));
                default: return Arith(l, r, b.OperatorType);
            }
        }

        static bool IsNullLiteral(CriteriaOperator op) { var v = op as OperandValue; return v != null && v.Value == null; }

        static bool Like(string value, string pattern)
        {
            var sb = new StringBuilder("^");
            foreach (char c in pattern)
                sb.Append(c == '%' ? ".*" : c == '_' ? "." : Regex.Escape(c.ToString()));
            sb.Append('$');
            return Regex.IsMatch(value, sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        // ----- values

        /// <summary>A null as the database holds it: a DateTime member left at DateTime.MinValue is stored as NULL.</summary>
        static bool IsNullValue(object v) => v == null || v is DBNull || v is DateTime && (DateTime)v == DateTime.MinValue;

        public static bool ToBool(object v)
        {
            if (v == null || v is DBNull) return false;
            if (v is bool) return (bool)v;
            if (v is string) { bool b; if (bool.TryParse((string)v, out b)) return b; return (string)v == "1"; }
            return Convert.ToDecimal(v, Inv) != 0;
        }

        static string ToStr(object v)
        {
            if (v == null) return "";
            if (v is IFormattable && !(v is Enum)) return ((IFormattable)v).ToString(null, CultureInfo.CurrentCulture);
            return v.ToString();
        }

        static bool IsNumeric(object v)
        {
            return v is int || v is long || v is decimal || v is double || v is float || v is short || v is byte || v is uint || v is ulong || v is ushort || v is sbyte;
        }

        /// <summary>An object reference compared with a plain value stands for its key.</summary>
        static object Unwrap(object v, object other)
        {
            if (v is PersistentBase && !(other is PersistentBase) && other != null) return PersistentBase.KeyOf(v);
            return v;
        }

        public static bool AreEqual(object a, object b)
        {
            if (a is DBNull) a = null; if (b is DBNull) b = null;
            if (a == null || b == null) return a == null && b == null;
            if (a is PersistentBase && b is PersistentBase)
            {
                if (ReferenceEquals(a, b)) return true;
                var ka = PersistentBase.KeyOf(a); var kb = PersistentBase.KeyOf(b);
                return ka != null && Equals(ka, kb) && (a.GetType().IsInstanceOfType(b) || b.GetType().IsInstanceOfType(a)) && !IsEmptyKey(ka);
            }
            a = Unwrap(a, b); b = Unwrap(b, a);
            if (a == null || b == null) return a == null && b == null;
            try { return Compare(a, b) == 0; }
            catch (FormatException) { return false; }
            catch (InvalidCastException) { return false; }
            catch (OverflowException) { return false; }
        }

        static bool IsEmptyKey(object k) { return k is Guid && (Guid)k == Guid.Empty || k is int && (int)k == 0; }

        /// <summary>Compares two values after bringing them to one type (numbers, bool/enum/guid/date from strings, strings case-insensitively).</summary>
        public static int Compare(object a, object b)
        {
            a = Unwrap(a, b); b = Unwrap(b, a);
            if (a is Enum || b is Enum)
            {
                if (a is string || b is string)
                {
                    var e = a is Enum ? a : b; var s = (string)(a is string ? a : b);
                    int r = string.Compare(e.ToString(), s, StringComparison.OrdinalIgnoreCase);
                    if (r != 0) { long n; if (long.TryParse(s, NumberStyles.Integer, Inv, out n)) r = Convert.ToInt64(e, Inv).CompareTo(n); }
                    return a is Enum ? r : -r;
                }
                if (a is Enum) a = Convert.ToInt64(a, Inv);
                if (b is Enum) b = Convert.ToInt64(b, Inv);
            }
            if (a is bool || b is bool)
            {
                return ToBool(a).CompareTo(ToBool(b));
            }
            if (IsNumeric(a) && IsNumeric(b))
            {
                if (a is double || a is float || b is double || b is float) return Convert.ToDouble(a, Inv).CompareTo(Convert.ToDouble(b, Inv));
                return Convert.ToDecimal(a, Inv).CompareTo(Convert.ToDecimal(b, Inv));
            }
            if (a is string && b is string) return string.Compare((string)a, (string)b, StringComparison.OrdinalIgnoreCase);
            if (a is string) return -Compare(b, a);
            if (b is string)
            {
                var s = ((string)b).Trim();
                if (a is Guid) return ((Guid)a).CompareTo(new Guid(s));
                if (a is DateTime) return ((DateTime)a).CompareTo(DateTime.Parse(s, CultureInfo.CurrentCulture));
                if (IsNumeric(a)) return Convert.ToDecimal(a, Inv).CompareTo(decimal.Parse(s, NumberStyles.Any, Inv));
                return string.Compare(ToStr(a), s, StringComparison.OrdinalIgnoreCase);
            }
            if (a is IComparable && a.GetType() == b.GetType()) return ((IComparable)a).CompareTo(b);
            if (a is IComparable) return ((IComparable)a).CompareTo(Convert.ChangeType(b, a.GetType(), Inv));
            return Equals(a, b) ? 0 : string.CompareOrdinal(a.ToString(), b.ToString());
        }

        static object Arith(object l, object r, BinaryOperatorType op)
        {
            if (op == BinaryOperatorType.Plus && (l is string || r is string)) return ToStr(l) + ToStr(r);
            if (l == null || r == null) return null;
            if (l is DateTime && r is TimeSpan) return op == BinaryOperatorType.Minus ? (DateTime)l - (TimeSpan)r : (DateTime)l + (TimeSpan)r;
            if (l is DateTime && r is DateTime && op == BinaryOperatorType.Minus) return (DateTime)l - (DateTime)r;
            if (l is Enum) l = Convert.ToInt64(l, Inv);
            if (r is Enum) r = Convert.ToInt64(r, Inv);
            if (l is bool) l = (bool)l ? 1 : 0;
            if (r is bool) r = (bool)r ? 1 : 0;
            if (l is decimal || r is decimal)
            {
                decimal x = Convert.ToDecimal(l, Inv), y = Convert.ToDecimal(r, Inv);
                switch (op)
                {
                    case BinaryOperatorType.Plus: return x + y;
                    case BinaryOperatorType.Minus: return x - y;
                    case BinaryOperatorType.Multiply: return x * y;
                    case BinaryOperatorType.Divide: return x / y;
                    case BinaryOperatorType.Modulo: return x % y;
                }
            }
            else if (l is double || r is double || l is float || r is float)
            {
                double x = Convert.ToDouble(l, Inv), y = Convert.ToDouble(r, Inv);
                switch (op)
                {
                    case BinaryOperatorType.Plus: return x + y;
                    case BinaryOperatorType.Minus: return x - y;
                    case BinaryOperatorType.Multiply: return x * y;
                    case BinaryOperatorType.Divide: return x / y;
                    case BinaryOperatorType.Modulo: return x % y;
                }
            }
            else
            {
                long x = Convert.ToInt64(l, Inv), y = Convert.ToInt64(r, Inv);
                bool asInt = !(l is long || r is long);
                object res;
                switch (op)
                {
                    case BinaryOperatorType.Plus: res = x + y; break;
                    case BinaryOperatorType.Minus: res = x - y; break;
                    case BinaryOperatorType.Multiply: res = x * y; break;
                    case BinaryOperatorType.Divide: res = x / y; break;
                    case BinaryOperatorType.Modulo: res = x % y; break;
                    case BinaryOperatorType.BitwiseAnd: res = x & y; break;
                    case BinaryOperatorType.BitwiseOr: res = x | y; break;
                    default: res = x ^ y; break;
                }
                long lr = (long)res;
                return asInt && lr >= int.MinValue && lr <= int.MaxValue ? (object)(int)lr : lr;
            }
            throw new NotSupportedException("Operator " + op);
        }

        /// <summary>Converts a value to the member's type (used by SetMemberValue).</summary>
        public static object ChangeType(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            var u = Nullable.GetUnderlyingType(type) ?? type;
            if (u.IsEnum) return value is string ? Enum.Parse(u, (string)value, true) : Enum.ToObject(u, value);
            if (u == typeof(Guid)) return new Guid(value.ToString());
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(u)) return Convert.ChangeType(value, u, CultureInfo.CurrentCulture);
            return value;
        }

        // ----- functions

        static DateTime WeekStart(DateTime d)
        {
            var first = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            return d.AddDays(-(((int)d.DayOfWeek - (int)first + 7) % 7));
        }

        static object EvalFunction(FunctionOperator f, object obj, Ctx ctx)
        {
            var ops = f.Operands;
            if (f.OperatorType == FunctionOperatorType.Iif)
            {
                int k = 0;
                for (; k + 1 < ops.Count; k += 2) if (ToBool(Eval(ops[k], obj, ctx))) return Eval(ops[k + 1], obj, ctx);
                return k < ops.Count ? Eval(ops[k], obj, ctx) : null;
            }
            var args = ops.Select(o => Eval(o, obj, ctx)).ToArray();
            object a0 = args.Length > 0 ? args[0] : null;
            DateTime today = DateTime.Today;
            switch (f.OperatorType)
            {
                case FunctionOperatorType.Custom:
                case FunctionOperatorType.CustomNonDeterministic:
                    {
                        string name = Convert.ToString(a0, Inv);
                        var fn = CriteriaOperator.GetCustomFunction(name);
                        if (fn == null) throw new InvalidOperationException("Custom function '" + name + "' is not registered");
                        return fn.Evaluate(args.Skip(1).ToArray());
                    }
                case FunctionOperatorType.IsNull: return args.Length == 1 ? (object)IsNullValue(a0) : (IsNullValue(a0) ? args[1] : a0);
                case FunctionOperatorType.Concat: return string.Concat(args.Select(ToStr));
                case FunctionOperatorType.ToStr: return a0 == null ? null : ToStr(a0);
                case FunctionOperatorType.ToInt: return a0 == null ? null : (object)(a0 is string ? int.Parse((string)a0, Inv) : Convert.ToInt32(a0 is Enum ? Convert.ToInt64(a0) : a0, Inv));
                case FunctionOperatorType.ToLong: return a0 == null ? null : (object)Convert.ToInt64(a0, Inv);
                case FunctionOperatorType.ToDecimal: return a0 == null ? null : (object)Convert.ToDecimal(a0, Inv);
                case FunctionOperatorType.ToDouble: return a0 == null ? null : (object)Convert.ToDouble(a0, Inv);
                case FunctionOperatorType.Len: return a0 == null ? null : (object)ToStr(a0).Length;
                case FunctionOperatorType.Upper: return a0 == null ? null : ToStr(a0).ToUpper();
                case FunctionOperatorType.Lower: return a0 == null ? null : ToStr(a0).ToLower();
                case FunctionOperatorType.Trim: return a0 == null ? null : ToStr(a0).Trim();
                case FunctionOperatorType.Substring:
                    {
                        if (a0 == null) return null;
                        string s = ToStr(a0); int st = Convert.ToInt32(args[1], Inv);
                        return args.Length > 2 ? s.Substring(st, Convert.ToInt32(args[2], Inv)) : s.Substring(st);
                    }
                case FunctionOperatorType.Contains: return a0 != null && ToStr(a0).IndexOf(ToStr(args[1]), StringComparison.OrdinalIgnoreCase) >= 0;
                case FunctionOperatorType.StartsWith: return a0 != null && ToStr(a0).StartsWith(ToStr(args[1]), StringComparison.OrdinalIgnoreCase);
                case FunctionOperatorType.EndsWith: return a0 != null && ToStr(a0).EndsWith(ToStr(args[1]), StringComparison.OrdinalIgnoreCase);
                case FunctionOperatorType.Abs: return a0 == null ? null : Compare(a0, 0) < 0 ? Arith(0, a0, BinaryOperatorType.Minus) : a0;
                case FunctionOperatorType.Round: return a0 == null ? null : (object)Math.Round(Convert.ToDecimal(a0, Inv), args.Length > 1 ? Convert.ToInt32(args[1], Inv) : 0, MidpointRounding.AwayFromZero);
                case FunctionOperatorType.GetMonth: return a0 == null ? null : (object)Convert.ToDateTime(a0).Month;
                case FunctionOperatorType.GetYear: return a0 == null ? null : (object)Convert.ToDateTime(a0).Year;
                case FunctionOperatorType.GetDay: return a0 == null ? null : (object)Convert.ToDateTime(a0).Day;
                case FunctionOperatorType.GetHour: return a0 == null ? null : (object)Convert.ToDateTime(a0).Hour;
                case FunctionOperatorType.GetMinute: return a0 == null ? null : (object)Convert.ToDateTime(a0).Minute;
                case FunctionOperatorType.GetDate: return a0 == null ? null : (object)Convert.ToDateTime(a0).Date;
                case FunctionOperatorType.GetDayOfWeek: return a0 == null ? null : (object)(int)Convert.ToDateTime(a0).DayOfWeek;
                case FunctionOperatorType.AddDays: return a0 == null ? null : (object)Convert.ToDateTime(a0).AddDays(Convert.ToDouble(args[1], Inv));
                case FunctionOperatorType.AddMonths: return a0 == null ? null : (object)Convert.ToDateTime(a0).AddMonths(Convert.ToInt32(args[1], Inv));
                case FunctionOperatorType.AddYears: return a0 == null ? null : (object)Convert.ToDateTime(a0).AddYears(Convert.ToInt32(args[1], Inv));
                case FunctionOperatorType.AddHours: return a0 == null ? null : (object)Convert.ToDateTime(a0).AddHours(Convert.ToDouble(args[1], Inv));
                case FunctionOperatorType.AddMinutes: return a0 == null ? null : (object)Convert.ToDateTime(a0).AddMinutes(Convert.ToDouble(args[1], Inv));
                case FunctionOperatorType.Now: return DateTime.Now;
                case FunctionOperatorType.UtcNow: return DateTime.UtcNow;
                case FunctionOperatorType.Today:
                case FunctionOperatorType.CurrentDate:
                case FunctionOperatorType.LocalDateTimeToday: return today;
                case FunctionOperatorType.LocalDateTimeYesterday: return today.AddDays(-1);
                case FunctionOperatorType.LocalDateTimeTomorrow: return today.AddDays(1);
                case FunctionOperatorType.LocalDateTimeThisWeek: return WeekStart(today);
                case FunctionOperatorType.LocalDateTimeLastWeek: return WeekStart(today).AddDays(-7);
                case FunctionOperatorType.LocalDateTimeNextWeek: return WeekStart(today).AddDays(7);
                case FunctionOperatorType.LocalDateTimeThisMonth: return new DateTime(today.Year, today.Month, 1);
                case FunctionOperatorType.LocalDateTimeLastMonth: return new DateTime(today.Year, today.Month, 1).AddMonths(-1);
                case FunctionOperatorType.LocalDateTimeNextMonth: return new DateTime(today.Year, today.Month, 1).AddMonths(1);
                case FunctionOperatorType.LocalDateTimeThisYear: return new DateTime(today.Year, 1, 1);
                case FunctionOperatorType.LocalDateTimeNextYear: return new DateTime(today.Year + 1, 1, 1);
            }
            throw new NotSupportedException("Function " + f.OperatorType);
        }
    }
}
