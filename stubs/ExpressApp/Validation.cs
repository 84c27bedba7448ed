// Stand-in for the DevExpress library: the validation system (rule attributes, rule set, checks on save).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using DevExpress.ExpressApp;

namespace DevExpress.Persistent.Validation
{
    public enum DefaultContexts { Save, Delete }
    public enum ValidationResultType { Error, Warning, Information }
    public enum ValueComparisonType { Equals, NotEquals, GreaterThan, GreaterThanOrEqual, LessThan, LessThanOrEqual }
    public enum StringComparisonType { Contains, NotContains, BeginsWith, EndsWith, Equals, NotEquals }
    public enum CriteriaEvaluationBehavior { InTransaction, BeforeTransaction }
    public enum ValidationState { Valid, Invalid, Skipped }

    public interface IRuleBaseProperties
    {
        string Id { get; set; }
        string CustomMessageTemplate { get; set; }
        Type TargetType { get; set; }
        ValidationResultType ResultType { get; set; }
        string TargetContextIDs { get; set; }
        bool InvertResult { get; set; }
        bool SkipNullOrEmptyValues { get; set; }
        string TargetCriteria { get; set; }
        string Name { get; set; }
    }
    public interface IRuleCollectionPropertyProperties { string TargetCollectionPropertyName { get; set; } Type TargetCollectionOwnerType { get; set; } }
    public interface IRulePropertyValueProperties { string TargetPropertyName { get; set; } }
    public interface IRuleValueComparisonProperties { ValueComparisonType OperatorType { get; set; } string RightOperandExpression { get; set; } }
    public interface IRuleRangeProperties { string MinimumValueExpression { get; set; } string MaximumValueExpression { get; set; } }
    public interface IRuleCriteriaProperties { string Criteria { get; set; } }
    public interface IRuleObjectExistsProperties { string Criteria { get; set; } Type LooksFor { get; set; } }
    public interface IRuleSearchObjectProperties { CriteriaEvaluationBehavior CriteriaEvaluationBehavior { get; set; } bool IncludeCurrentObject { get; set; } string FoundObjectMessageFormat { get; set; } }
    public interface IRuleStringComparisonProperties { StringComparisonType OperatorType { get; set; } string OperandValue { get; set; } bool IgnoreCase { get; set; } }
    public interface IRuleRegularExpressionProperties { string Pattern { get; set; } }
    public interface IRuleSupportsCollectionAggregatesProperties { }
    public interface IRuleRequiredField : IRule { }
    public interface IRuleRangeBase : IRule { }
    public interface IRuleStringMaximumLength : IRule { }

    /// <summary>A validation rule: checks one object in the contexts it names.</summary>
    public interface IRule
    {
        string Id { get; }
        Type TargetType { get; }
        string TargetContextIDs { get; }
        ReadOnlyCollection<string> UsedProperties { get; }
        RuleValidationResult Validate(object target);
    }

    public class RuleValidationResult
    {
        public RuleValidationResult(IRule rule, object target, ValidationState state, string errorMessage) { Rule = rule; Target = target; State = state; ErrorMessage = errorMessage; }
        public IRule Rule { get; }
        public object Target { get; }
        public ValidationState State { get; }
        public string ErrorMessage { get; }
    }

    public class RuleSetValidationResult
    {
        public List<RuleValidationResult> Results { get; } = new List<RuleValidationResult>();
        public ValidationState State => Results.Any(r => r.State == ValidationState.Invalid && ((r.Rule as RuleBaseAttribute)?.ResultType ?? ValidationResultType.Error) == ValidationResultType.Error) ? ValidationState.Invalid : ValidationState.Valid;
        public string GetFormattedErrorMessage() => string.Join(Environment.NewLine, Results.Where(r => r.State == ValidationState.Invalid).Select(r => " - " + r.ErrorMessage));
    }

    /// <summary>Thrown when a save breaks a rule; the message lists the broken rules.</summary>
    public class ValidationException : Exception
    {
        public ValidationException(string message, RuleSetValidationResult result) : base(message) { Result = result; }
        public RuleSetValidationResult Result { get; }
    }

    /// <summary>The base of the rule attributes; as a rule it checks the object it decorates or the property it is declared on.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Interface | AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
    public abstract class RuleBaseAttribute : Attribute, IRule
    {
        protected RuleBaseAttribute(string id, string targetContextIDs) { Id = id; TargetContextIDs = targetContextIDs; }
        protected RuleBaseAttribute(string id, DefaultContexts targetContexts) : this(id, targetContexts.ToString()) { }
        public string Id { get; set; }
        public string TargetContextIDs { get; set; }
        public string CustomMessageTemplate { get; set; }
        public string TargetCriteria { get; set; }
        public bool SkipNullOrEmptyValues { get; set; } = true;
        public bool InvertResult { get; set; }
        public ValidationResultType ResultType { get; set; }
        public string Name { get; set; }
        public Type TargetType { get; internal set; }
        public string TargetPropertyName { get; internal set; }
        public ReadOnlyCollection<string> UsedProperties => new ReadOnlyCollection<string>(GetUsedProperties().ToList());
        protected virtual IEnumerable<string> GetUsedProperties() => TargetPropertyName == null ? new string[0] : new[] { TargetPropertyName };
        internal RuleBaseAttribute Bind(Type type, string property)
        {
            var copy = (RuleBaseAttribute)MemberwiseClone();
            copy.TargetType = type; copy.TargetPropertyName = property;
            return copy;
        }
        protected object TargetValue(object target) => TargetPropertyName == null ? target : RuleSet.GetPath(target, TargetPropertyName);
        protected static bool IsEmpty(object v) => v == null || (v is string s && s.Trim().Length == 0) || (v is DateTime d && d == DateTime.MinValue) || (v is ICollection c && c.Count == 0);
        public RuleValidationResult Validate(object target)
        {
            if (!string.IsNullOrEmpty(TargetCriteria) && !RuleSet.Fit(target, TargetCriteria)) return new RuleValidationResult(this, target, ValidationState.Skipped, null);
            bool valid = IsValid(target);
            if (InvertResult) valid = !valid;
            return new RuleValidationResult(this, target, valid ? ValidationState.Valid : ValidationState.Invalid, valid ? null : FormatMessage(target));
        }
        protected abstract bool IsValid(object target);
        protected abstract string DefaultMessageTemplate { get; }
        string FormatMessage(object target)
        {
            string template = CustomMessageTemplate ?? DefaultMessageTemplate;
            return Regex.Replace(template, @"\{(\w+)\}", m =>
            {
                switch (m.Groups[1].Value)
                {
                    case "TargetPropertyName": return TargetPropertyName == null ? "" : DevExpress.ExpressApp.Utils.CaptionHelper.GetMemberCaption(TargetType, TargetPropertyName);
                    case "TargetObject": return target?.ToString();
                    case "Id": return Id;
                    default:
                        var p = GetType().GetProperty(m.Groups[1].Value);
                        return p != null ? Convert.ToString(p.GetValue(this, null)) : m.Value;
                }
            });
        }
    }

    public sealed class RuleRequiredFieldAttribute : RuleBaseAttribute, IRuleRequiredField
    {
        public RuleRequiredFieldAttribute() : base(null, DefaultContexts.Save) { }
        public RuleRequiredFieldAttribute(DefaultContexts targetContexts) : base(null, targetContexts) { }
        public RuleRequiredFieldAttribute(string id, DefaultContexts targetContexts) : base(id, targetContexts) { }
        public RuleRequiredFieldAttribute(string id, string targetContextIDs) : base(id, targetContextIDs) { }
        public RuleRequiredFieldAttribute(string id, DefaultContexts targetContexts, string messageTemplate) : base(id, targetContexts) { CustomMessageTemplate = messageTemplate; }
        protected override bool IsValid(object target) => !IsEmpty(TargetValue(target));
        protected override string DefaultMessageTemplate => "\"{TargetPropertyName}\" must not be empty.";
    }

    public sealed class RuleUniqueValueAttribute : RuleBaseAttribute
    {
        public RuleUniqueValueAttribute() : base(null, DefaultContexts.Save) { }
        public RuleUniqueValueAttribute(string id, DefaultContexts targetContexts) : base(id, targetContexts) { }
        public RuleUniqueValueAttribute(string id, DefaultContexts targetContexts, string messageTemplate) : base(id, targetContexts) { CustomMessageTemplate = messageTemplate; }
        public CriteriaEvaluationBehavior CriteriaEvaluationBehavior { get; set; }
        public string FoundObjectMessageFormat { get; set; }
        protected override bool IsValid(object target)
        {
            var value = TargetValue(target);
            if (IsEmpty(value)) return true;
            return !RuleSet.FindOthers(target, new[] { TargetPropertyName });
        }
        protected override string DefaultMessageTemplate => "The \"{TargetPropertyName}\" field must be unique.";
    }

    /// <summary>No two objects of the class may share the values of the listed properties.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true, Inherited = true)]
    public sealed class RuleCombinationOfPropertiesIsUniqueAttribute : RuleBaseAttribute
    {
        public RuleCombinationOfPropertiesIsUniqueAttribute(string id, DefaultContexts targetContexts, string targetProperties) : base(id, targetContexts) { TargetProperties = targetProperties; }
        public RuleCombinationOfPropertiesIsUniqueAttribute(string id, DefaultContexts targetContexts, string targetProperties, string messageTemplate) : this(id, targetContexts, targetProperties) { CustomMessageTemplate = messageTemplate; }
        public string TargetProperties { get; }
        public string FoundObjectMessageFormat { get; set; }
        public CriteriaEvaluationBehavior CriteriaEvaluationBehavior { get; set; }
        string[] Properties => TargetProperties.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).ToArray();
        protected override IEnumerable<string> GetUsedProperties() => Properties;
        protected override bool IsValid(object target)
        {
            if (SkipNullOrEmptyValues && Properties.Any(p => IsEmpty(RuleSet.GetPath(target, p)))) return true;
            return !RuleSet.FindOthers(target, Properties);
        }
        protected override string DefaultMessageTemplate => "The values of the {TargetProperties} properties must be unique.";
    }

    /// <summary>The object must fit the criteria.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true, Inherited = true)]
    public sealed class RuleCriteriaAttribute : RuleBaseAttribute
    {
        public RuleCriteriaAttribute(string id, DefaultContexts targetContexts, string criteria) : base(id, targetContexts) { Criteria = criteria; }
        public RuleCriteriaAttribute(string id, DefaultContexts targetContexts, string criteria, string messageTemplate) : this(id, targetContexts, criteria) { CustomMessageTemplate = messageTemplate; }
        public RuleCriteriaAttribute(string id, string targetContextIDs, string criteria) : base(id, targetContextIDs) { Criteria = criteria; }
        public string Criteria { get; }
        protected override bool IsValid(object target) => RuleSet.Fit(target, Criteria);
        protected override string DefaultMessageTemplate => "The \"{TargetObject}\" object must satisfy the \"{Criteria}\" criteria.";
    }

    public sealed class RuleValueComparisonAttribute : RuleBaseAttribute
    {
        public RuleValueComparisonAttribute(string id, DefaultContexts targetContexts, ValueComparisonType operatorType, object rightOperand) : base(id, targetContexts) { OperatorType = operatorType; RightOperand = rightOperand; }
        public RuleValueComparisonAttribute(string id, DefaultContexts targetContexts, ValueComparisonType operatorType, object rightOperand, string messageTemplate) : this(id, targetContexts, operatorType, rightOperand) { CustomMessageTemplate = messageTemplate; }
        public ValueComparisonType OperatorType { get; }
        public object RightOperand { get; }
        protected override bool IsValid(object target)
        {
            var value = TargetValue(target);
            if (value == null) return SkipNullOrEmptyValues;
            int c = RuleSet.Compare(value, RightOperand);
            switch (OperatorType)
            {
                case ValueComparisonType.Equals: return c == 0;
                case ValueComparisonType.NotEquals: return c != 0;
                case ValueComparisonType.GreaterThan: return c > 0;
                case ValueComparisonType.GreaterThanOrEqual: return c >= 0;
                case ValueComparisonType.LessThan: return c < 0;
                default: return c <= 0;
            }
        }
        protected override string DefaultMessageTemplate => "The \"{TargetPropertyName}\" field must be {OperatorType} \"{RightOperand}\".";
    }

    public sealed class RuleRangeAttribute : RuleBaseAttribute, IRuleRangeBase
    {
        public RuleRangeAttribute(string id, DefaultContexts targetContexts, object minimumValue, object maximumValue) : base(id, targetContexts) { MinimumValue = minimumValue; MaximumValue = maximumValue; }
        public RuleRangeAttribute(string id, DefaultContexts targetContexts, object minimumValue, object maximumValue, string messageTemplate) : this(id, targetContexts, minimumValue, maximumValue) { CustomMessageTemplate = messageTemplate; }
        public object MinimumValue { get; }
        public object MaximumValue { get; }
        protected override bool IsValid(object target)
        {
            var value = TargetValue(target);
            if (value == null) return SkipNullOrEmptyValues;
            return RuleSet.Compare(value, MinimumValue) >= 0 && RuleSet.Compare(value, MaximumValue) <= 0;
        }
        protected override string DefaultMessageTemplate => "The value that was entered for \"{TargetPropertyName}\" must be within the range from {MinimumValue} to {MaximumValue}.";
    }

    public sealed class RuleRegularExpressionAttribute : RuleBaseAttribute
    {
        public RuleRegularExpressionAttribute(string id, DefaultContexts targetContexts, string pattern) : base(id, targetContexts) { Pattern = pattern; }
        public RuleRegularExpressionAttribute(string id, DefaultContexts targetContexts, string pattern, string messageTemplate) : this(id, targetContexts, pattern) { CustomMessageTemplate = messageTemplate; }
        public string Pattern { get; }
        protected override bool IsValid(object target)
        {
            var value = TargetValue(target) as string;
            if (string.IsNullOrEmpty(value)) return SkipNullOrEmptyValues;
            return Regex.IsMatch(value, Pattern);
        }
        protected override string DefaultMessageTemplate => "\"{TargetPropertyName}\" does not match pattern \"{Pattern}\".";
    }

    /// <summary>The rules of the business classes, read from their attributes.</summary>
    public class RuleSet
    {
        readonly Dictionary<Type, List<IRule>> rules = new Dictionary<Type, List<IRule>>();
        public event EventHandler<EventArgs> ValidationCompleted;
        public ReadOnlyCollection<IRule> GetRules() => new ReadOnlyCollection<IRule>(rules.Values.SelectMany(r => r).ToList());
        public ReadOnlyCollection<IRule> GetRules(Type type, string context)
            => new ReadOnlyCollection<IRule>(RulesOf(type).Where(r => InContext(r, context)).ToList());
        static bool InContext(IRule rule, string context) => rule.TargetContextIDs == null || rule.TargetContextIDs.Split(';', ',').Select(c => c.Trim()).Contains(context);
        List<IRule> RulesOf(Type type)
        {
            lock (rules)
            {
                if (rules.TryGetValue(type, out var list)) return list;
                list = new List<IRule>();
                var types = new[] { type }.Concat(type.GetInterfaces());
                foreach (var t in types)
                {
                    foreach (RuleBaseAttribute a in t.GetCustomAttributes(typeof(RuleBaseAttribute), t == type)) list.Add(a.Bind(type, null));
                    foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                        if (p.DeclaringType == t || t == type)
                            foreach (RuleBaseAttribute a in p.GetCustomAttributes(typeof(RuleBaseAttribute), true)) list.Add(a.Bind(type, p.Name));
                }
                rules[type] = list;
                return list;
            }
        }
        public RuleSetValidationResult ValidateTarget(object target, string context)
        {
            var result = new RuleSetValidationResult();
            foreach (var rule in GetRules(target.GetType(), context)) result.Results.Add(rule.Validate(target));
            return result;
        }
        /// <summary>Checks every object; a broken error rule throws ValidationException with the rules' messages.</summary>
        public RuleSetValidationResult ValidateAll(IObjectSpace objectSpace, IEnumerable targets, string context)
        {
            var result = new RuleSetValidationResult();
            current = objectSpace;
            try
            {
                foreach (var target in targets.Cast<object>().ToList())
                    foreach (var rule in GetRules(target.GetType(), context)) result.Results.Add(rule.Validate(target));
            }
            finally { current = null; }
            ValidationCompleted?.Invoke(this, EventArgs.Empty);
            if (result.State == ValidationState.Invalid)
                throw new ValidationException("Data Validation Error: Please check the following:" + Environment.NewLine + result.GetFormattedErrorMessage(), result);
            return result;
        }

        [ThreadStatic] static IObjectSpace current;
        internal static object GetPathValue(object obj, string path) => GetPath(obj, path);
        internal static object GetPath(object obj, string path)
        {
            foreach (var part in path.Split('.'))
            {
                if (obj == null) return null;
                var p = obj.GetType().GetProperty(part.Trim(), BindingFlags.Public | BindingFlags.Instance);
                // '@This.X' may name a field of the object (ExamPlanning's Pattern, StudentMaster's AYM).
                obj = p != null ? p.GetValue(obj, null) : obj.GetType().GetField(part.Trim(), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(obj);
            }
            return obj;
        }
        internal static int Compare(object value, object operand)
        {
            if (operand == null) return value == null ? 0 : 1;
            if (value is IComparable c)
            {
                object o = operand;
                if (operand.GetType() != value.GetType())
                    o = value is DateTime ? DateTime.Parse(operand.ToString()) : value is Enum ? Enum.ToObject(value.GetType(), operand) : Convert.ChangeType(operand, value.GetType());
                return c.CompareTo(o);
            }
            return string.Compare(value.ToString(), operand.ToString(), StringComparison.Ordinal);
        }
        /// <summary>Whether the object fits the criteria; '@This.X' stands for the object's own value of X.</summary>
        internal static bool Fit(object target, string criteria) => CriteriaFit.Fit(target, criteria);
        /// <summary>Whether another object of the target's class has the same values of the properties.</summary>
        internal static bool FindOthers(object target, string[] properties)
        {
            var os = current ?? DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(target);
            if (os == null) return false;
            foreach (var other in os.GetObjects(target.GetType(), null))
            {
                if (ReferenceEquals(other, target) || os.IsDeletedObject(other)) continue;
                if (properties.All(p => Equals(GetPath(other, p), GetPath(target, p)))) return true;
            }
            return false;
        }
    }

    public static class Validator
    {
        public static RuleSet RuleSet { get; } = new RuleSet();
    }

    public class DefaultValidationContextsConverter : System.ComponentModel.StringConverter { }
    public class RuleBasePropertiesTargetTypeConverter : System.ComponentModel.TypeConverter { }
}
