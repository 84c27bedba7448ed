// Stand-in for the DevExpress library: the criteria language of the persistence library (operator classes, ToString, registry of custom functions).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like, BitwiseAnd, BitwiseOr, BitwiseXor, Divide, Modulo, Multiply, Plus, Minus }
    public enum GroupOperatorType { And, Or }
    public enum UnaryOperatorType { BitwiseNot, Plus, Minus, Not, IsNull }
    public enum Aggregate { Exists, Count, Max, Min, Avg, Sum, Single }
    public enum FunctionOperatorType
    {
        None, Custom, CustomNonDeterministic, Iif, IsNull, Concat, ToStr, ToInt, ToLong, ToDecimal, ToDouble, Len, Upper, Lower, Trim, Substring,
        GetMonth, GetYear, GetDay, GetHour, GetMinute, GetDate, GetDayOfWeek, AddDays, AddMonths, AddYears, AddHours, AddMinutes,
        Now, Today, UtcNow, CurrentDate, LocalDateTimeToday, LocalDateTimeYesterday, LocalDateTimeTomorrow, LocalDateTimeThisWeek, LocalDateTimeLastWeek,
        LocalDateTimeNextWeek, LocalDateTimeThisMonth, LocalDateTimeLastMonth, LocalDateTimeNextMonth, LocalDateTimeThisYear, LocalDateTimeNextYear,
        Contains, StartsWith, EndsWith, Abs, Round
    }

    public interface ICustomFunctionOperator
    {
        string Name { get; }
        object Evaluate(params object[] operands);
        Type ResultType(params Type[] operands);
    }

    public static class CustomFunctionOperatorHelper
    {
        public static void Register(ICustomFunctionOperator customFunction) { CriteriaOperator.RegisterCustomFunction(customFunction); }
    }

    public abstract class CriteriaOperator
    {
        static readonly Dictionary<string, ICustomFunctionOperator> customFunctions = new Dictionary<string, ICustomFunctionOperator>(StringComparer.OrdinalIgnoreCase);
        public static void RegisterCustomFunction(ICustomFunctionOperator customFunction) { lock (customFunctions) customFunctions[customFunction.Name] = customFunction; }
        public static bool UnregisterCustomFunction(string name) { lock (customFunctions) return customFunctions.Remove(name); }
        public static ICustomFunctionOperator GetCustomFunction(string name) { lock (customFunctions) { ICustomFunctionOperator f; return customFunctions.TryGetValue(name, out f) ? f : null; } }

        public static CriteriaOperator Parse(string criteria, params object[] parameters) { return CriteriaParser.Parse(criteria, parameters); }
        public static CriteriaOperator And(params CriteriaOperator[] operands) { return GroupOperator.Combine(GroupOperatorType.And, operands); }
        public static CriteriaOperator And(IEnumerable<CriteriaOperator> operands) { return GroupOperator.Combine(GroupOperatorType.And, operands); }
        public static CriteriaOperator Or(params CriteriaOperator[] operands) { return GroupOperator.Combine(GroupOperatorType.Or, operands); }
        public static CriteriaOperator Or(IEnumerable<CriteriaOperator> operands) { return GroupOperator.Combine(GroupOperatorType.Or, operands); }
        public static string ToString(CriteriaOperator criteria) { return ReferenceEquals(criteria, null) ? string.Empty : criteria.ToString(); }
        public static GroupOperator operator &(CriteriaOperator left, CriteriaOperator right) { return new GroupOperator(GroupOperatorType.And, left, right); }
        public static GroupOperator operator |(CriteriaOperator left, CriteriaOperator right) { return new GroupOperator(GroupOperatorType.Or, left, right); }
        public static bool Equals(CriteriaOperator a, CriteriaOperator b) { return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b); }
        public static object Clone(CriteriaOperator op) { return ReferenceEquals(op, null) ? null : Parse(op.ToString()); }

        internal abstract void Write(StringBuilder sb);
        public override string ToString() { var sb = new StringBuilder(); Write(sb); return sb.ToString(); }
        public override bool Equals(object obj) { var c = obj as CriteriaOperator; return !ReferenceEquals(c, null) && c.GetType() == GetType() && c.ToString() == ToString(); }
        public override int GetHashCode() { return ToString().GetHashCode(); }

        internal static void WriteOperand(StringBuilder sb, CriteriaOperator op)
        {
            if (ReferenceEquals(op, null)) { sb.Append("null"); return; }
            bool wrap = op is BinaryOperator || op is GroupOperator || op is UnaryOperator || op is InOperator || op is BetweenOperator;
            if (wrap) sb.Append('(');
            op.Write(sb);
            if (wrap) sb.Append(')');
        }
    }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty() { }
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
        internal override void Write(StringBuilder sb) { sb.Append('[').Append(PropertyName).Append(']'); }
    }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue() { }
        public OperandValue(object value) { Value = value; }
        public virtual object Value { get; set; }
        internal override void Write(StringBuilder sb) { WriteValue(sb, Value); }

        internal static void WriteValue(StringBuilder sb, object v)
        {
            if (v == null || v is DBNull) { sb.Append("null"); return; }
            var key = DevExpress.Xpo.PersistentBase.KeyOf(v);
            if (key != null) v = key;
            if (v is string || v is char) { sb.Append('\'').Append(v.ToString().Replace("'", "''")).Append('\''); return; }
            if (v is bool) { sb.Append((bool)v ? "True" : "False"); return; }
            if (v is Guid) { sb.Append('{').Append(((Guid)v).ToString()).Append('}'); return; }
            if (v is DateTime) { sb.Append('#').Append(((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture)).Append('#'); return; }
            if (v is Enum) { sb.Append(Convert.ToInt64(v, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)); return; }
            if (v is decimal) { sb.Append(((decimal)v).ToString(CultureInfo.InvariantCulture)).Append('m'); return; }
            if (v is double) { sb.Append(((double)v).ToString("R", CultureInfo.InvariantCulture)).Append('d'); return; }
            if (v is float) { sb.Append(((float)v).ToString("R", CultureInfo.InvariantCulture)).Append('f'); return; }
            if (v is long) { sb.Append(((long)v).ToString(CultureInfo.InvariantCulture)).Append('L'); return; }
            if (v is IConvertible) { sb.Append(Convert.ToString(v, CultureInfo.InvariantCulture)); return; }
            sb.Append('\'').Append(v.ToString().Replace("'", "''")).Append('\'');
        }
    }

    public class ConstantValue : OperandValue
    {
        public ConstantValue() { }
        public ConstantValue(object value) : base(value) { }
    }

    public class OperandParameter : OperandValue
    {
        public OperandParameter() { }
        public OperandParameter(string parameterName, object value = null) : base(value) { ParameterName = parameterName; }
        public string ParameterName { get; set; }
    }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator() { }
        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType type) { LeftOperand = leftOperand; RightOperand = rightOperand; OperatorType = type; }
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type) : this(new OperandProperty(propertyName), value as CriteriaOperator ?? new OperandValue(value), type) { }
        public BinaryOperator(string propertyName, object value) : this(propertyName, value, BinaryOperatorType.Equal) { }
        public BinaryOperator(string propertyName, int value, BinaryOperatorType type) : this(propertyName, (object)value, type) { }
        public BinaryOperator(string propertyName, string value, BinaryOperatorType type) : this(propertyName, (object)value, type) { }
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }
        internal static string Symbol(BinaryOperatorType t)
        {
            switch (t)
            {
                case BinaryOperatorType.Equal: return "=";
                case BinaryOperatorType.NotEqual: return "<>";
                case BinaryOperatorType.Greater: return ">";
                case BinaryOperatorType.Less: return "<";
                case BinaryOperatorType.LessOrEqual: return "<=";
                case BinaryOperatorType.GreaterOrEqual: return ">=";
                case BinaryOperatorType.Like: return "Like";
                case BinaryOperatorType.BitwiseAnd: return "&";
                case BinaryOperatorType.BitwiseOr: return "|";
                case BinaryOperatorType.BitwiseXor: return "^";
                case BinaryOperatorType.Divide: return "/";
                case BinaryOperatorType.Modulo: return "%";
                case BinaryOperatorType.Multiply: return "*";
                case BinaryOperatorType.Plus: return "+";
                default: return "-";
            }
        }
        internal override void Write(StringBuilder sb)
        {
            WriteOperand(sb, LeftOperand);
            sb.Append(' ').Append(Symbol(OperatorType)).Append(' ');
            WriteOperand(sb, RightOperand);
        }
    }

    public class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator() { }
        public UnaryOperator(UnaryOperatorType operatorType, CriteriaOperator operand) { OperatorType = operatorType; Operand = operand; }
        public UnaryOperator(UnaryOperatorType operatorType, string propertyName) : this(operatorType, new OperandProperty(propertyName)) { }
        public CriteriaOperator Operand { get; set; }
        public UnaryOperatorType OperatorType { get; set; }
        internal override void Write(StringBuilder sb)
        {
            switch (OperatorType)
            {
                case UnaryOperatorType.IsNull: WriteOperand(sb, Operand); sb.Append(" Is Null"); break;
                case UnaryOperatorType.Not: sb.Append("Not "); WriteOperand(sb, Operand); break;
                case UnaryOperatorType.Minus: sb.Append('-'); WriteOperand(sb, Operand); break;
                case UnaryOperatorType.Plus: sb.Append('+'); WriteOperand(sb, Operand); break;
                default: sb.Append('~'); WriteOperand(sb, Operand); break;
            }
        }
    }

    public class NotOperator : UnaryOperator
    {
        public NotOperator() : base(UnaryOperatorType.Not, (CriteriaOperator)null) { }
        public NotOperator(CriteriaOperator operand) : base(UnaryOperatorType.Not, operand) { }
    }

    public class NullOperator : UnaryOperator
    {
        public NullOperator() : base(UnaryOperatorType.IsNull, (CriteriaOperator)null) { }
        public NullOperator(CriteriaOperator operand) : base(UnaryOperatorType.IsNull, operand) { }
        public NullOperator(string propertyName) : base(UnaryOperatorType.IsNull, propertyName) { }
    }

    public class GroupOperator : CriteriaOperator
    {
        readonly List<CriteriaOperator> operands = new List<CriteriaOperator>();
        public GroupOperator() { }
        public GroupOperator(params CriteriaOperator[] operands) : this(GroupOperatorType.And, operands) { }
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) : this(type, (IEnumerable<CriteriaOperator>)operands) { }
        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands) { OperatorType = type; if (operands != null) this.operands.AddRange(operands); }
        public GroupOperatorType OperatorType { get; set; }
        public IList<CriteriaOperator> Operands { get { return operands; } }
        internal bool ParsedInParens;

        public static CriteriaOperator Combine(GroupOperatorType opType, CriteriaOperator left, CriteriaOperator right) { return Combine(opType, new[] { left, right }); }
        public static CriteriaOperator Combine(GroupOperatorType opType, params CriteriaOperator[] operands) { return Combine(opType, (IEnumerable<CriteriaOperator>)operands); }
        public static CriteriaOperator Combine(GroupOperatorType opType, IEnumerable<CriteriaOperator> operands)
        {
            var list = new List<CriteriaOperator>();
            if (operands != null)
                foreach (var op in operands)
                {
                    if (ReferenceEquals(op, null)) continue;
                    var g = op as GroupOperator;
                    if (g != null && g.OperatorType == opType) list.AddRange(g.Operands); else list.Add(op);
                }
            if (list.Count == 0) return null;
            if (list.Count == 1) return list[0];
            return new GroupOperator(opType, list);
        }
        internal override void Write(StringBuilder sb)
        {
            bool first = true;
            foreach (var op in operands)
            {
                if (ReferenceEquals(op, null)) continue;
                if (!first) sb.Append(OperatorType == GroupOperatorType.And ? " And " : " Or ");
                WriteOperand(sb, op);
                first = false;
            }
        }
    }

    public class InOperator : CriteriaOperator
    {
        readonly List<CriteriaOperator> operands = new List<CriteriaOperator>();
        public InOperator() { }
        public InOperator(CriteriaOperator leftOperand, IEnumerable<CriteriaOperator> operands) { LeftOperand = leftOperand; this.operands.AddRange(operands); }
        public InOperator(CriteriaOperator leftOperand, params CriteriaOperator[] operands) : this(leftOperand, (IEnumerable<CriteriaOperator>)operands) { }
        public InOperator(string propertyName, IEnumerable values) { LeftOperand = new OperandProperty(propertyName); foreach (var v in values) operands.Add(v as CriteriaOperator ?? new OperandValue(v)); }
        public InOperator(string propertyName, params CriteriaOperator[] operands) : this(new OperandProperty(propertyName), operands) { }
        public CriteriaOperator LeftOperand { get; set; }
        public IList<CriteriaOperator> Operands { get { return operands; } }
        internal override void Write(StringBuilder sb)
        {
            WriteOperand(sb, LeftOperand);
            sb.Append(" In (");
            for (int i = 0; i < operands.Count; i++) { if (i > 0) sb.Append(", "); WriteOperand(sb, operands[i]); }
            sb.Append(')');
        }
    }

    public class BetweenOperator : CriteriaOperator
    {
        public BetweenOperator() { }
        public BetweenOperator(CriteriaOperator testExpression, CriteriaOperator beginExpression, CriteriaOperator endExpression) { TestExpression = testExpression; BeginExpression = beginExpression; EndExpression = endExpression; }
        public BetweenOperator(string propertyName, object begin, object end) : this(new OperandProperty(propertyName), new OperandValue(begin), new OperandValue(end)) { }
        public CriteriaOperator TestExpression { get; set; }
        public CriteriaOperator BeginExpression { get; set; }
        public CriteriaOperator EndExpression { get; set; }
        internal override void Write(StringBuilder sb)
        {
            WriteOperand(sb, TestExpression); sb.Append(" Between("); WriteOperand(sb, BeginExpression); sb.Append(", "); WriteOperand(sb, EndExpression); sb.Append(')');
        }
    }

    public class FunctionOperator : CriteriaOperator
    {
        readonly List<CriteriaOperator> operands = new List<CriteriaOperator>();
        public FunctionOperator() { }
        public FunctionOperator(FunctionOperatorType operatorType, IEnumerable<CriteriaOperator> operands) { OperatorType = operatorType; if (operands != null) this.operands.AddRange(operands); }
        public FunctionOperator(FunctionOperatorType operatorType, params CriteriaOperator[] operands) : this(operatorType, (IEnumerable<CriteriaOperator>)operands) { }
        public FunctionOperator(string customFunctionName, params CriteriaOperator[] operands) : this(FunctionOperatorType.Custom, new CriteriaOperator[] { new ConstantValue(customFunctionName) }.Concat(operands)) { }
        public FunctionOperatorType OperatorType { get; set; }
        public IList<CriteriaOperator> Operands { get { return operands; } }
        internal override void Write(StringBuilder sb)
        {
            int first = 0;
            if (OperatorType == FunctionOperatorType.Custom || OperatorType == FunctionOperatorType.CustomNonDeterministic)
            {
                sb.Append(Convert.ToString(((OperandValue)operands[0]).Value, CultureInfo.InvariantCulture));
                first = 1;
            }
            else sb.Append(OperatorType.ToString());
            sb.Append('(');
            for (int i = first; i < operands.Count; i++) { if (i > first) sb.Append(", "); WriteOperand(sb, operands[i]); }
            sb.Append(')');
        }
    }

    /// <summary>Collection aggregate (Coll[cond].Sum(x)); a top-level aggregate (Sum(x)) has no collection property.</summary>
    public class AggregateOperand : CriteriaOperator
    {
        public AggregateOperand() { }
        public AggregateOperand(OperandProperty collectionProperty, CriteriaOperator aggregatedExpression, Aggregate type, CriteriaOperator condition)
        { CollectionProperty = collectionProperty; AggregatedExpression = aggregatedExpression; AggregateType = type; Condition = condition; }
        public AggregateOperand(string collectionProperty, Aggregate type) : this(new OperandProperty(collectionProperty), null, type, null) { }
        public OperandProperty CollectionProperty { get; set; }
        public CriteriaOperator AggregatedExpression { get; set; }
        public Aggregate AggregateType { get; set; }
        public CriteriaOperator Condition { get; set; }
        public bool IsTopLevel { get { return ReferenceEquals(CollectionProperty, null); } }
        internal override void Write(StringBuilder sb)
        {
            if (!IsTopLevel)
            {
                CollectionProperty.Write(sb);
                if (!ReferenceEquals(Condition, null)) { sb.Append('['); Condition.Write(sb); sb.Append(']'); }
                if (AggregateType == Aggregate.Exists && ReferenceEquals(AggregatedExpression, null)) return;
                sb.Append('.');
            }
            WriteAggregate(sb, AggregateType, AggregatedExpression);
        }
        internal static void WriteAggregate(StringBuilder sb, Aggregate type, CriteriaOperator expr)
        {
            sb.Append(type.ToString()).Append('(');
            if (!ReferenceEquals(expr, null)) expr.Write(sb);
            sb.Append(')');
        }
    }

    /// <summary>Free join over a persistent class: [&lt;Type&gt;][cond].Max(x).</summary>
    public class JoinOperand : CriteriaOperator
    {
        public JoinOperand() { }
        public JoinOperand(string joinTypeName, CriteriaOperator condition, Aggregate type, CriteriaOperator aggregatedExpression)
        { JoinTypeName = joinTypeName; Condition = condition; AggregateType = type; AggregatedExpression = aggregatedExpression; }
        public JoinOperand(string joinTypeName, CriteriaOperator condition) : this(joinTypeName, condition, Aggregate.Exists, null) { }
        public string JoinTypeName { get; set; }
        public CriteriaOperator Condition { get; set; }
        public Aggregate AggregateType { get; set; }
        public CriteriaOperator AggregatedExpression { get; set; }
        internal override void Write(StringBuilder sb)
        {
            sb.Append("[<").Append(JoinTypeName).Append(">]");
            if (!ReferenceEquals(Condition, null)) { sb.Append('['); Condition.Write(sb); sb.Append(']'); }
            if (AggregateType == Aggregate.Exists && ReferenceEquals(AggregatedExpression, null)) return;
            sb.Append('.');
            AggregateOperand.WriteAggregate(sb, AggregateType, AggregatedExpression);
        }
    }
}
