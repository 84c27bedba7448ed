// Stand-in for the DevExpress library: evaluation of an object against criteria for validation and lookups ('@This.X' placeholders).
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DevExpress.Data.Filtering;

namespace DevExpress.ExpressApp
{
    static class CriteriaFit
    {
        /// <summary>Replaces each '@This.X' by a parameter holding the object's value of X, and parses the result.</summary>
        public static CriteriaOperator ParseWithThis(object target, string criteria)
        {
            var values = new List<object>();
            string text = Regex.Replace(criteria, @"'?@This\.([\w.]+)'?", m => { values.Add(Persistent.Validation.RuleSet.GetPathValue(target, m.Groups[1].Value)); return "?"; });
            return CriteriaOperator.Parse(text, values.ToArray());
        }
        public static bool Fit(object target, string criteria)
        {
            var op = ParseWithThis(target, criteria);
            return DevExpress.Data.Filtering.Helpers.CriteriaEvaluator.Fit(op, target, (target as DevExpress.Xpo.PersistentBase)?.Session);
        }
    }
}
