// Stand-in for DevExpress WinForms (DXperience 6.2): the data layer under the grid, tree list and vertical grid:
// reads a data source's rows and fields through System.ComponentModel and evaluates filter strings
// such as "[LanviToUserStatusDescription] = 'x'" or "PassageNumber = 3 And Not [Name] Like 'A%'".
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.Data
{
	internal static class DataHelper
	{
		public static IList GetList(object dataSource, string dataMember)
		{
			if (dataSource == null) return null;
			object list;
			try { list = ListBindingHelper.GetList(dataSource, dataMember ?? ""); }
			catch (ArgumentException) { list = ListBindingHelper.GetList(dataSource); }
			IListSource source = list as IListSource;
			if (source != null) list = source.GetList();
			return list as IList;
		}

		public static PropertyDescriptorCollection GetProperties(IList list)
		{
			if (list == null) return PropertyDescriptorCollection.Empty;
			try { return ListBindingHelper.GetListItemProperties(list); }
			catch (Exception) { return PropertyDescriptorCollection.Empty; }
		}

		static PropertyDescriptor Find(object row, string field, PropertyDescriptorCollection props)
		{
			PropertyDescriptor pd = props != null ? props.Find(field, false) : null;
			if (pd != null && row != null && !pd.ComponentType.IsInstanceOfType(row) && !(row is ICustomTypeDescriptor)) pd = null;
			if (pd == null && row != null) pd = TypeDescriptor.GetProperties(row).Find(field, false);
			return pd;
		}

		/// <summary>Value of field (a property name, or a path "A.B") of row; null when the row has no such field.</summary>
		public static object GetValue(object row, string field, PropertyDescriptorCollection props)
		{
			if (row == null || string.IsNullOrEmpty(field)) return null;
			PropertyDescriptor pd = Find(row, field, props);
			if (pd != null)
			{
				try { return pd.GetValue(row); }
				catch (Exception) { return null; }
			}
			int dot = field.IndexOf('.');
			if (dot > 0) return GetValue(GetValue(row, field.Substring(0, dot), props), field.Substring(dot + 1), null);
			return null;
		}

		public static Type GetFieldType(IList list, string field, PropertyDescriptorCollection props)
		{
			PropertyDescriptor pd = props != null && field != null ? props.Find(field, false) : null;
			if (pd != null) return pd.PropertyType;
			if (list != null && list.Count > 0 && list[0] != null && field != null)
			{
				pd = TypeDescriptor.GetProperties(list[0]).Find(field, false);
				if (pd != null) return pd.PropertyType;
			}
			return typeof(object);
		}

		public static bool SetValue(object row, string field, PropertyDescriptorCollection props, object value)
		{
			PropertyDescriptor pd = Find(row, field, props);
			if (pd == null || pd.IsReadOnly) return false;
			pd.SetValue(row, ConvertTo(value, pd.PropertyType));
			return true;
		}

		public static object ConvertTo(object value, Type type)
		{
			if (value == null || value is DBNull || type == null || type == typeof(object) || type.IsInstanceOfType(value)) return value;
			Type u = Nullable.GetUnderlyingType(type);
			if (u != null) type = u;
			try
			{
				if (type.IsEnum) return value is string ? Enum.Parse(type, (string)value, true) : Enum.ToObject(type, value);
				if (value is string && ((string)value).Length == 0 && type.IsValueType) return Activator.CreateInstance(type);
				TypeConverter tc = TypeDescriptor.GetConverter(type);
				if (tc != null && tc.CanConvertFrom(value.GetType())) return tc.ConvertFrom(null, CultureInfo.CurrentCulture, value);
				return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
			}
			catch (Exception) { return value; }
		}

		public static int Compare(object a, object b)
		{
			if (a is DBNull) a = null;
			if (b is DBNull) b = null;
			if (a == null) return b == null ? 0 : -1;
			if (b == null) return 1;
			if (a is string || b is string) return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
			if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
			if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
			return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
		}

		static bool IsNumber(object o)
		{
			return o is int || o is long || o is short || o is byte || o is decimal || o is double || o is float || o is uint || o is ulong || o is ushort || o is sbyte;
		}
	}

	/// <summary>A parsed filter string (the DevExpress criteria language, the subset that a filter row or code writes).</summary>
	internal sealed class CriteriaFilter
	{
		public delegate object FieldReader(string field);
		abstract class Node { public abstract object Eval(FieldReader read); }
		sealed class Const : Node { public object Value; public override object Eval(FieldReader read) { return Value; } }
		sealed class Field : Node { public string Name; public override object Eval(FieldReader read) { return read(Name); } }
		sealed class Not : Node { public Node A; public override object Eval(FieldReader read) { return !Truth(A.Eval(read)); } }
		sealed class IsNull : Node { public Node A; public override object Eval(FieldReader read) { object v = A.Eval(read); return v == null || v is DBNull; } }
		sealed class In : Node
		{
			public Node A; public ArrayList Items = new ArrayList();
			public override object Eval(FieldReader read)
			{
				object v = A.Eval(read);
				foreach (Node n in Items) if (Equal(v, n.Eval(read))) return true;
				return false;
			}
		}
		sealed class Binary : Node
		{
			public string Op; public Node A, B;
			public override object Eval(FieldReader read)
			{
				if (Op == "and") return Truth(A.Eval(read)) && Truth(B.Eval(read));
				if (Op == "or") return Truth(A.Eval(read)) || Truth(B.Eval(read));
				object a = A.Eval(read), b = B.Eval(read);
				switch (Op)
				{
					case "=": return Equal(a, b);
					case "<>": return !Equal(a, b);
					case "<": return Cmp(a, b) < 0;
					case ">": return Cmp(a, b) > 0;
					case "<=": return Cmp(a, b) <= 0;
					case ">=": return Cmp(a, b) >= 0;
					case "like": return Like(a == null ? "" : a.ToString(), b == null ? "" : b.ToString());
				}
				return false;
			}
		}

		readonly Node root;
		readonly string text;
		int pos;

		CriteriaFilter(string text)
		{
			this.text = text;
			root = ParseOr();
			SkipWs();
			if (pos < text.Length) throw new FormatException("Unexpected text in filter: " + text.Substring(pos));
		}

		public static CriteriaFilter Parse(string filter)
		{
			if (filter == null || filter.Trim().Length == 0) return null;
			return new CriteriaFilter(filter);
		}

		public bool Fit(FieldReader read) { return Truth(root.Eval(read)); }

		static bool Truth(object o) { return o is bool && (bool)o; }

		static int Cmp(object a, object b)
		{
			if (a != null && b is string && !(a is string)) b = DataHelper.ConvertTo(b, a.GetType());
			return DataHelper.Compare(a, b);
		}

		static bool Equal(object a, object b)
		{
			if ((a == null || a is DBNull) && (b == null || b is DBNull)) return true;
			if (a == null || b == null || a is DBNull || b is DBNull) return false;
			if (a is Enum || b is Enum) return string.Equals(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase) || Convert.ToInt64(a) == Convert.ToInt64(b);
			return Cmp(a, b) == 0;
		}

		static bool Like(string value, string pattern)
		{
			StringBuilder re = new StringBuilder("^");
			foreach (char c in pattern)
			{
				if (c == '%') re.Append(".*");
				else if (c == '_') re.Append('.');
				else re.Append(System.Text.RegularExpressions.Regex.Escape(c.ToString()));
			}
			re.Append('$');
			return System.Text.RegularExpressions.Regex.IsMatch(value, re.ToString(), System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
		}

		void SkipWs() { while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++; }

		bool Keyword(string word)
		{
			SkipWs();
			if (string.Compare(text, pos, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
			int end = pos + word.Length;
			if (char.IsLetter(word[0]) && end < text.Length && (char.IsLetterOrDigit(text[end]) || text[end] == '_')) return false;
			pos = end;
			return true;
		}

		Node ParseOr()
		{
			Node a = ParseAnd();
			while (Keyword("or") || Keyword("||")) a = new Binary { Op = "or", A = a, B = ParseAnd() };
			return a;
		}

		Node ParseAnd()
		{
			Node a = ParseNot();
			while (Keyword("and") || Keyword("&&")) a = new Binary { Op = "and", A = a, B = ParseNot() };
			return a;
		}

		Node ParseNot()
		{
			if (Keyword("not") || Keyword("!")) return new Not { A = ParseNot() };
			return ParseComparison();
		}

		Node ParseComparison()
		{
			Node a = ParseOperand();
			string[] ops = { "<>", "!=", "<=", ">=", "==", "=", "<", ">" };
			foreach (string op in ops)
				if (Keyword(op)) return new Binary { Op = op == "!=" ? "<>" : op == "==" ? "=" : op, A = a, B = ParseOperand() };
			if (Keyword("like")) return new Binary { Op = "like", A = a, B = ParseOperand() };
			if (Keyword("is"))
			{
				bool neg = Keyword("not");
				if (!Keyword("null")) throw new FormatException("Expected null in filter: " + text);
				Node n = new IsNull { A = a };
				return neg ? new Not { A = n } : n;
			}
			if (Keyword("in"))
			{
				In node = new In { A = a };
				if (!Keyword("(")) throw new FormatException("Expected ( in filter: " + text);
				do node.Items.Add(ParseOperand()); while (Keyword(","));
				if (!Keyword(")")) throw new FormatException("Expected ) in filter: " + text);
				return node;
			}
			return a;
		}

		Node ParseOperand()
		{
			SkipWs();
			if (pos >= text.Length) throw new FormatException("Unexpected end of filter: " + text);
			char c = text[pos];
			if (c == '(')
			{
				pos++;
				Node n = ParseOr();
				if (!Keyword(")")) throw new FormatException("Expected ) in filter: " + text);
				return n;
			}
			if (c == '[')
			{
				int end = text.IndexOf(']', pos);
				if (end < 0) throw new FormatException("Expected ] in filter: " + text);
				Field f = new Field { Name = text.Substring(pos + 1, end - pos - 1) };
				pos = end + 1;
				return f;
			}
			if (c == '\'' || c == '"')
			{
				StringBuilder sb = new StringBuilder();
				pos++;
				while (pos < text.Length)
				{
					if (text[pos] == c)
					{
						if (pos + 1 < text.Length && text[pos + 1] == c) { sb.Append(c); pos += 2; continue; }
						break;
					}
					sb.Append(text[pos++]);
				}
				pos++;
				return new Const { Value = sb.ToString() };
			}
			if (c == '#')
			{
				int end = text.IndexOf('#', pos + 1);
				string s = text.Substring(pos + 1, end - pos - 1);
				pos = end + 1;
				return new Const { Value = DateTime.Parse(s, CultureInfo.InvariantCulture) };
			}
			if (char.IsDigit(c) || c == '-' || c == '.')
			{
				int start = pos++;
				while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.')) pos++;
				string s = text.Substring(start, pos - start);
				if (pos < text.Length && "mMlL".IndexOf(text[pos]) >= 0) pos++;
				if (s.IndexOf('.') >= 0) return new Const { Value = decimal.Parse(s, CultureInfo.InvariantCulture) };
				return new Const { Value = long.Parse(s, CultureInfo.InvariantCulture) };
			}
			if (Keyword("true")) return new Const { Value = true };
			if (Keyword("false")) return new Const { Value = false };
			if (Keyword("null")) return new Const { Value = null };
			if (Keyword("?")) return new Const { Value = null };
			int s0 = pos;
			while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_' || text[pos] == '.')) pos++;
			if (pos == s0) throw new FormatException("Unexpected character in filter: " + text.Substring(pos));
			return new Field { Name = text.Substring(s0, pos - s0) };
		}
	}
}
