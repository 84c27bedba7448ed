// Stand-in for the DevExpress library: the parser of the persistence library's criteria language (text to operator tree).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DevExpress.Data.Filtering.Helpers
{
    public class CriteriaParserException : Exception { public CriteriaParserException(string message) : base(message) { } }

    internal sealed class CriteriaParser
    {
        enum T { End, Ident, Bracket, Str, Num, Date, Guid, Param, Op }
        struct Tok { public T Kind; public string Text; public object Value; public int Pos; }

        readonly List<Tok> toks = new List<Tok>();
        readonly object[] parameters;
        int p, paramIndex;
        readonly string text;

        CriteriaParser(string text, object[] parameters) { this.text = text; this.parameters = parameters ?? new object[] { null }; Lex(); }

        public static CriteriaOperator Parse(string text, object[] parameters)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            var parser = new CriteriaParser(text, parameters);
            var result = parser.ParseOr();
            if (parser.Cur.Kind != T.End) throw parser.Error("unexpected '" + parser.Cur.Text + "'");
            return result;
        }

        Exception Error(string what) { return new CriteriaParserException("Criteria parse error at " + Cur.Pos + " (" + what + ") in: " + text); }

        void Lex()
        {
            int i = 0, n = text.Length;
            while (i < n)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                int start = i;
                if (c == '\'')
                {
                    var sb = new StringBuilder(); i++;
                    while (true)
                    {
                        if (i >= n) throw new CriteriaParserException("Unterminated string in: " + text);
                        if (text[i] == '\'') { if (i + 1 < n && text[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                        sb.Append(text[i++]);
                    }
                    Add(T.Str, sb.ToString(), sb.ToString(), start);
                }
                else if (c == '[')
                {
                    int close = i, depth = 0;
                    for (; close < n; close++)
                    {
                        char d = text[close];
                        if (d == '\'') { close = text.IndexOf('\'', close + 1); if (close < 0) break; continue; }
                        if (d == '[') depth++;
                        else if (d == ']' && --depth == 0) break;
                    }
                    if (close < 0 || close >= n) throw new CriteriaParserException("Unterminated [ in: " + text);
                    Add(T.Bracket, text.Substring(i + 1, close - i - 1).Trim(), null, start);
                    i = close + 1;
                }
                else if (c == '#')
                {
                    int close = text.IndexOf('#', i + 1);
                    string s = text.Substring(i + 1, close - i - 1);
                    Add(T.Date, s, DateTime.Parse(s, CultureInfo.InvariantCulture), start);
                    i = close + 1;
                }
                else if (c == '{')
                {
                    int close = text.IndexOf('}', i + 1);
                    string s = text.Substring(i + 1, close - i - 1);
                    Add(T.Guid, s, new Guid(s), start);
                    i = close + 1;
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(text[i + 1])))
                {
                    while (i < n && (char.IsDigit(text[i]) || text[i] == '.')) i++;
                    string num = text.Substring(start, i - start);
                    string suffix = "";
                    while (i < n && char.IsLetter(text[i])) suffix += text[i++];
                    Add(T.Num, num, Number(num, suffix.ToLowerInvariant()), start);
                }
                else if (char.IsLetter(c) || c == '_' || c == '@')
                {
                    while (i < n && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '@')) i++;
                    Add(T.Ident, text.Substring(start, i - start), null, start);
                }
                else if (c == '?')
                {
                    i++;
                    while (i < n && (char.IsLetterOrDigit(text[i]) || text[i] == '_')) i++;
                    Add(T.Param, text.Substring(start, i - start), null, start);
                }
                else
                {
                    string two = i + 1 < n ? text.Substring(i, 2) : null;
                    if (two == "==" || two == "!=" || two == "<>" || two == "<=" || two == ">=" || two == "&&" || two == "||") { Add(T.Op, two, null, start); i += 2; }
                    else if ("=<>+-*/%(),.!~&|^".IndexOf(c) >= 0) { Add(T.Op, c.ToString(), null, start); i++; }
                    else throw new CriteriaParserException("Unexpected character '" + c + "' in: " + text);
                }
            }
            Add(T.End, "", null, n);
        }

        static object Number(string num, string suffix)
        {
            var inv = CultureInfo.InvariantCulture;
            switch (suffix)
            {
                case "m": return decimal.Parse(num, inv);
                case "d": return double.Parse(num, inv);
                case "f": return float.Parse(num, inv);
                case "l": return long.Parse(num, inv);
                case "": break;
                default: throw new CriteriaParserException("Bad number suffix " + suffix);
            }
            if (num.Contains(".")) return decimal.Parse(num, inv);
            int iv; if (int.TryParse(num, NumberStyles.Integer, inv, out iv)) return iv;
            long lv; if (long.TryParse(num, NumberStyles.Integer, inv, out lv)) return lv;
            return decimal.Parse(num, inv);
        }

        void Add(T kind, string t, object v, int pos) { toks.Add(new Tok { Kind = kind, Text = t, Value = v, Pos = pos }); }
        Tok Cur { get { return toks[p]; } }
        Tok Peek(int k) { return toks[Math.Max(0, Math.Min(p + k, toks.Count - 1))]; }
        bool IsOp(string op) { return Cur.Kind == T.Op && Cur.Text == op; }
        bool IsWord(string w) { return Cur.Kind == T.Ident && string.Equals(Cur.Text, w, StringComparison.OrdinalIgnoreCase); }
        bool AcceptOp(string op) { if (IsOp(op)) { p++; return true; } return false; }
        bool AcceptWord(string w) { if (IsWord(w)) { p++; return true; } return false; }
        void ExpectOp(string op) { if (!AcceptOp(op)) throw Error("expected '" + op + "'"); }

        CriteriaOperator ParseOr()
        {
            var left = ParseAnd();
            while (IsWord("or") || IsOp("||")) { p++; left = Group(GroupOperatorType.Or, left, ParseAnd()); }
            return left;
        }

        CriteriaOperator ParseAnd()
        {
            var left = ParseNot();
            while (IsWord("and") || IsOp("&&")) { p++; left = Group(GroupOperatorType.And, left, ParseNot()); }
            return left;
        }

        static CriteriaOperator Group(GroupOperatorType type, CriteriaOperator left, CriteriaOperator right)
        {
            var g = left as GroupOperator;
            if (g != null && g.OperatorType == type && !g.ParsedInParens) { g.Operands.Add(right); return g; }
            return new GroupOperator(type, left, right);
        }

        CriteriaOperator ParseNot()
        {
            if (IsWord("not") || IsOp("!")) { p++; return new NotOperator(ParseNot()); }
            return ParseComparison();
        }

        CriteriaOperator ParseComparison()
        {
            var left = ParseAdditive();
            while (true)
            {
                BinaryOperatorType? bt = null;
                if (Cur.Kind == T.Op)
                    switch (Cur.Text)
                    {
                        case "=": case "==": bt = BinaryOperatorType.Equal; break;
                        case "!=": case "<>": bt = BinaryOperatorType.NotEqual; break;
                        case "<": bt = BinaryOperatorType.Less; break;
                        case ">": bt = BinaryOperatorType.Greater; break;
                        case "<=": bt = BinaryOperatorType.LessOrEqual; break;
                        case ">=": bt = BinaryOperatorType.GreaterOrEqual; break;
                    }
                if (bt != null) { p++; left = new BinaryOperator(left, ParseAdditive(), bt.Value); continue; }
                if (AcceptWord("like")) { left = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Like); continue; }
                if (IsWord("not") && (Peek(1).Kind == T.Ident) && (string.Equals(Peek(1).Text, "in", StringComparison.OrdinalIgnoreCase) || string.Equals(Peek(1).Text, "like", StringComparison.OrdinalIgnoreCase) || string.Equals(Peek(1).Text, "between", StringComparison.OrdinalIgnoreCase)))
                {
                    p++;
                    var inner = ParseComparisonTail(left);
                    left = new NotOperator(inner);
                    continue;
                }
                if (IsWord("in") || IsWord("between")) { left = ParseComparisonTail(left); continue; }
                if (AcceptWord("is"))
                {
                    bool not = AcceptWord("not");
                    if (!AcceptWord("null")) throw Error("expected Null");
                    CriteriaOperator isNull = new NullOperator(left);
                    left = not ? new NotOperator(isNull) : isNull;
                    continue;
                }
                return left;
            }
        }

        CriteriaOperator ParseComparisonTail(CriteriaOperator left)
        {
            if (AcceptWord("like")) return new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Like);
            if (AcceptWord("between"))
            {
                ExpectOp("("); var a = ParseOr(); ExpectOp(","); var b = ParseOr(); ExpectOp(")");
                return new BetweenOperator(left, a, b);
            }
            if (!AcceptWord("in")) throw Error("expected In");
            ExpectOp("(");
            var items = new List<CriteriaOperator>();
            if (!IsOp(")"))
                do
                {
                    if (Cur.Kind == T.Param)
                    {
                        object v = NextParam();
                        var coll = v as IEnumerable;
                        p++;
                        if (coll != null && !(v is string) && !(v is CriteriaOperator)) foreach (var x in coll) items.Add(new OperandValue(x));
                        else items.Add(v as CriteriaOperator ?? new OperandValue(v));
                        continue;
                    }
                    items.Add(ParseOr());
                } while (AcceptOp(","));
            ExpectOp(")");
            return new InOperator(left, items);
        }

        object NextParam()
        {
            if (paramIndex >= parameters.Length) throw Error("not enough parameters");
            return parameters[paramIndex++];
        }

        CriteriaOperator ParseAdditive()
        {
            var left = ParseMultiplicative();
            while (IsOp("+") || IsOp("-") || IsOp("&") || IsOp("|") || IsOp("^"))
            {
                string op = Cur.Text; p++;
                var right = ParseMultiplicative();
                var t = op == "+" ? BinaryOperatorType.Plus : op == "-" ? BinaryOperatorType.Minus : op == "&" ? BinaryOperatorType.BitwiseAnd : op == "|" ? BinaryOperatorType.BitwiseOr : BinaryOperatorType.BitwiseXor;
                left = new BinaryOperator(left, right, t);
            }
            return left;
        }

        CriteriaOperator ParseMultiplicative()
        {
            var left = ParseUnary();
            while (IsOp("*") || IsOp("/") || IsOp("%"))
            {
                string op = Cur.Text; p++;
                left = new BinaryOperator(left, ParseUnary(), op == "*" ? BinaryOperatorType.Multiply : op == "/" ? BinaryOperatorType.Divide : BinaryOperatorType.Modulo);
            }
            return left;
        }

        CriteriaOperator ParseUnary()
        {
            if (AcceptOp("-"))
            {
                var operand = ParseUnary();
                var v = operand as OperandValue;
                if (v != null && v.GetType() == typeof(OperandValue) && v.Value != null && IsNumeric(v.Value))
                    return new OperandValue(Negate(v.Value));
                return new UnaryOperator(UnaryOperatorType.Minus, operand);
            }
            if (AcceptOp("+")) return new UnaryOperator(UnaryOperatorType.Plus, ParseUnary());
            if (AcceptOp("~")) return new UnaryOperator(UnaryOperatorType.BitwiseNot, ParseUnary());
            return ParsePrimary();
        }

        static bool IsNumeric(object v) { return v is int || v is long || v is decimal || v is double || v is float; }
        static object Negate(object v)
        {
            if (v is int) return -(int)v;
            if (v is long) return -(long)v;
            if (v is decimal) return -(decimal)v;
            if (v is double) return -(double)v;
            return -(float)v;
        }

        static readonly string[] aggregates = { "Count", "Sum", "Max", "Min", "Avg", "Exists", "Single" };
        static bool IsAggregateName(string s, out Aggregate a)
        {
            foreach (var n in aggregates) if (string.Equals(n, s, StringComparison.OrdinalIgnoreCase)) { a = (Aggregate)Enum.Parse(typeof(Aggregate), n); return true; }
            a = Aggregate.Exists; return false;
        }

        CriteriaOperator ParsePrimary()
        {
            var t = Cur;
            switch (t.Kind)
            {
                case T.Str: case T.Num: case T.Date: case T.Guid: p++; return new OperandValue(t.Value);
                case T.Param: p++; { var v = NextParam(); return v as CriteriaOperator ?? new OperandValue(v); }
                case T.Bracket:
                    p++;
                    if (t.Text.StartsWith("<") && t.Text.EndsWith(">"))
                    {
                        string typeName = t.Text.Substring(1, t.Text.Length - 2).Trim();
                        CriteriaOperator cond = null;
                        if (Cur.Kind == T.Bracket) cond = ParseInner(Cur.Text);
                        Aggregate ag; CriteriaOperator expr;
                        ParseAggregateTail(out ag, out expr);
                        return new JoinOperand(typeName, cond, ag, expr);
                    }
                    return ParsePathTail(t.Text);
                case T.Op:
                    if (t.Text == "^" && Peek(1).Kind == T.Op && Peek(1).Text == "." && (Peek(2).Kind == T.Ident || Peek(2).Kind == T.Bracket))
                    {
                        p += 3;
                        return ParsePathTail("^." + Peek(-1).Text);
                    }
                    if (t.Text == "(")
                    {
                        p++; var inner = ParseOr(); ExpectOp(")");
                        var g = inner as GroupOperator; if (g != null) g.ParsedInParens = true;
                        return inner;
                    }
                    break;
                case T.Ident:
                    string w = t.Text;
                    if (string.Equals(w, "null", StringComparison.OrdinalIgnoreCase)) { p++; return new OperandValue(null); }
                    if (string.Equals(w, "true", StringComparison.OrdinalIgnoreCase)) { p++; return new OperandValue(true); }
                    if (string.Equals(w, "false", StringComparison.OrdinalIgnoreCase)) { p++; return new OperandValue(false); }
                    if (Peek(1).Kind == T.Op && Peek(1).Text == "(")
                    {
                        p += 2;
                        var args = new List<CriteriaOperator>();
                        if (!IsOp(")")) do { args.Add(ParseOr()); } while (AcceptOp(","));
                        ExpectOp(")");
                        Aggregate ag;
                        if (IsAggregateName(w, out ag)) return new AggregateOperand(null, args.Count > 0 ? args[0] : null, ag, null);
                        FunctionOperatorType ft;
                        if (Enum.TryParse(w, true, out ft) && ft != FunctionOperatorType.Custom && ft != FunctionOperatorType.CustomNonDeterministic && ft != FunctionOperatorType.None)
                            return new FunctionOperator(ft, args);
                        args.Insert(0, new ConstantValue(w));
                        return new FunctionOperator(FunctionOperatorType.Custom, args);
                    }
                    p++;
                    var path = new StringBuilder(w);
                    while (IsOp(".") && Peek(1).Kind == T.Ident && !(Peek(2).Kind == T.Op && Peek(2).Text == "("))
                    {
                        p++; path.Append('.').Append(Cur.Text); p++;
                    }
                    return ParsePathTail(path.ToString());
            }
            throw Error("unexpected '" + t.Text + "'");
        }

        CriteriaOperator ParseInner(string s)
        {
            p++;
            // the condition's own parameters come in order, so parse it with this parser's parameters
            var sub = new CriteriaParser(s, parameters) { paramIndex = paramIndex };
            var result = sub.ParseOr();
            if (sub.Cur.Kind != T.End) throw sub.Error("unexpected '" + sub.Cur.Text + "'");
            paramIndex = sub.paramIndex;
            return result;
        }

        /// <summary>After a property path: [cond] and/or .Aggregate(expr) make it a collection aggregate.</summary>
        CriteriaOperator ParsePathTail(string path)
        {
            CriteriaOperator cond = null;
            bool hasCond = false;
            if (Cur.Kind == T.Bracket) { cond = ParseInner(Cur.Text); hasCond = true; }
            Aggregate ag;
            if (IsOp(".") && Peek(1).Kind == T.Ident && IsAggregateName(Peek(1).Text, out ag) && Peek(2).Kind == T.Op && Peek(2).Text == "(")
            {
                CriteriaOperator expr;
                ParseAggregateTail(out ag, out expr);
                return new AggregateOperand(new OperandProperty(path), expr, ag, cond);
            }
            if (IsOp(".") && Peek(1).Kind == T.Bracket && !hasCond && !Peek(1).Text.StartsWith("<"))
            {
                p++; string next = Cur.Text; p++;
                return ParsePathTail(path + "." + next);
            }
            if (IsOp(".") && Peek(1).Kind == T.Ident && !hasCond)
            {
                p++; string next = Cur.Text; p++;
                return ParsePathTail(path + "." + next);
            }
            if (hasCond) return new AggregateOperand(new OperandProperty(path), null, Aggregate.Exists, cond);
            return new OperandProperty(path);
        }

        void ParseAggregateTail(out Aggregate ag, out CriteriaOperator expr)
        {
            ag = Aggregate.Exists; expr = null;
            if (!(IsOp(".") && Peek(1).Kind == T.Ident && IsAggregateName(Peek(1).Text, out ag))) { ag = Aggregate.Exists; return; }
            p += 2;
            ExpectOp("(");
            if (!IsOp(")")) expr = ParseOr();
            ExpectOp(")");
        }
    }
}

