/*
 * Converts values to JSON text and back with recursive code that keeps no state beyond the
 * settings. WriteValue picks an output form from the runtime type and recurses into dictionaries,
 * sequences and public properties, applying the name quoting, indentation and type id settings.
 * DeserializeObject drives a JsonString cursor through ReadValue, which dispatches on the first
 * non-blank character; each reader leaves the cursor just past what it read.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace Fenvavik.MediaManager.Protocol.Rpc
{
	/// <summary>
	/// Writes .NET values as JSON text and reads JSON text back. Objects are read as
	/// <see cref="Hashtable"/>, arrays as <see cref="ArrayList"/>, whole numbers as int (long
	/// when larger), other numbers as double.
	/// </summary>
	public sealed class JsonSerializer
	{
		readonly JsonSettings _settings;

		public JsonSerializer() : this(new JsonSettings())
		{
		}

		public JsonSerializer(JsonSettings settings)
		{
			if (settings == null)
				throw new ArgumentNullException("settings");

			_settings = settings;
		}

		public JsonSettings Settings
		{
			get { return _settings; }
		}

		#region Serialize

		public void Serialize(object value, StringBuilder buffer)
		{
			Serialize(value, new JsonStringStream(buffer));
		}

		public void Serialize(object value, JsonOutputStream output)
		{
			WriteValue(value, output, 0);
			output.Flush();
		}

		void WriteValue(object value, JsonOutputStream output, int depth)
		{
			if (value == null || value is DBNull) {
				output.Write("null");
			}
			else if (value is string || value is char || value is Enum) {
				// Enums are written by name, e.g. TaskExecutionMode.Batch as "Batch"; a char
				// becomes a one-character string.
				WriteString(value.ToString(), output);
			}
			else if (value is bool) {
				output.Write((bool)value ? "true" : "false");
			}
			else if (value is int || value is short || value is byte || value is sbyte || value is ushort) {
				output.Write(Convert.ToInt32(value, CultureInfo.InvariantCulture));
			}
			else if (value is long || value is uint) {
				// A uint goes through long so that values above int.MaxValue, e.g. 3000000000,
				// keep their value.
				output.Write(Convert.ToInt64(value, CultureInfo.InvariantCulture));
			}
			else if (value is IConvertible && Type.GetTypeCode(value.GetType()) != TypeCode.Object && Type.GetTypeCode(value.GetType()) != TypeCode.DateTime) {
				// Remaining primitives such as double, decimal and ulong use invariant text, so
				// 1.5 is written 1.5 with a dot in any culture; DateTime is excluded so that the
				// next branch can quote it.
				output.Write(Convert.ToString(value, CultureInfo.InvariantCulture));
			}
			else if (value is DateTime) {
				// Dates become quoted text in the form yyyy-MM-ddTHH:mm:ss, without fractions or
				// time zone.
				WriteString(((DateTime)value).ToString("s", CultureInfo.InvariantCulture), output);
			}
			else if (value is IDictionary) {
				// Dictionaries are also IEnumerable, so this test must come before the sequence
				// branch; otherwise they would be written as arrays of entries.
				IDictionary dict = (IDictionary)value;
				output.Write('{');
				bool first = true;
				foreach (DictionaryEntry entry in dict) {
					WriteMemberName(entry.Key.ToString(), ref first, output, depth + 1);
					WriteValue(entry.Value, output, depth + 1);
				}
				// If no member was written, first is still true and the brace closes right away,
				// giving {}.
				WriteClose('}', first, output, depth);
			}
			else if (value is IEnumerable) {
				output.Write('[');
				bool first = true;
				foreach (object item in (IEnumerable)value) {
					if (!first)
						output.Write(',');
					first = false;
					WriteIndent(output, depth + 1);
					WriteValue(item, output, depth + 1);
				}
				WriteClose(']', first, output, depth);
			}
			else {
				// Any other object: its readable public properties, without the ignored ones,
				// and its type id so the reader can tell it.
				output.Write('{');
				bool first = true;
				// When a resolver is set, the type id is always the first member.
				if (_settings.TypeResolver != null) {
					WriteMemberName("__type", ref first, output, depth + 1);
					WriteString(_settings.TypeResolver.ResolveTypeId(value.GetType()), output);
				}
				foreach (PropertyInfo prop in value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
					// Indexers are skipped because GetValue without index arguments cannot read
					// them; write-only properties and those marked JsonIgnore, inherited marks
					// included, are skipped too.
					if (!prop.CanRead || prop.GetIndexParameters().Length > 0 || prop.IsDefined(typeof(JsonIgnoreAttribute), true))
						continue;
					WriteMemberName(prop.Name, ref first, output, depth + 1);
					WriteValue(prop.GetValue(value, null), output, depth + 1);
				}
				WriteClose('}', first, output, depth);
			}
		}

		void WriteMemberName(string name, ref bool first, JsonOutputStream output, int depth)
		{
			if (!first)
				output.Write(',');
			// Clearing first through ref makes the caller's next member start with a comma.
			first = false;
			WriteIndent(output, depth);
			if (_settings.QuoteNames)
				WriteString(name, output);
			else
				output.Write(name);
			output.Write(':');
		}

		void WriteClose(char close, bool empty, JsonOutputStream output, int depth)
		{
			if (!empty)
				WriteIndent(output, depth);
			output.Write(close);
		}

		void WriteIndent(JsonOutputStream output, int depth)
		{
			if (!_settings.Indented)
				return;
			output.Write(Environment.NewLine);
			// Each level adds one tab or two spaces after a new line, e.g. depth 3 gives three
			// tabs or six spaces.
			if (_settings.UseTabs)
				output.Write('\t', depth);
			else
				output.Write(' ', depth * 2);
		}

		static void WriteString(string text, JsonOutputStream output)
		{
			output.Write('"');
			foreach (char c in text) {
				switch (c) {
					case '"': output.Write("\\\""); break;
					case '\\': output.Write("\\\\"); break;
					case '\b': output.Write("\\b"); break;
					case '\f': output.Write("\\f"); break;
					case '\n': output.Write("\\n"); break;
					case '\r': output.Write("\\r"); break;
					case '\t': output.Write("\\t"); break;
					default:
						if (c < ' ')
							output.Write("\\u" + ((int)c).ToString("x4", CultureInfo.InvariantCulture));
						else
							output.Write(c);
						break;
				}
			}
			output.Write('"');
		}

		#endregion

		#region Deserialize

		public object DeserializeObject(string text)
		{
			if (text == null)
				throw new ArgumentNullException("text");

			JsonString json = new JsonString(text);
			object value = ReadValue(json);
			char c;
			// Only whitespace may follow the single top-level value.
			if (json.GetNextNonEmptyChar(out c))
				throw new JsonRpcException(json.GetDebugString("Unexpected text after the value"));
			return value;
		}

		object ReadValue(JsonString json)
		{
			char c;
			if (!json.GetNextNonEmptyChar(out c))
				throw new JsonRpcException(json.GetDebugString("Value expected"));

			switch (c) {
				case '{': return ReadObject(json);
				case '[': return ReadArray(json);
				case '"': return ReadString(json);
				case 't': return ReadWord(json, "rue", true);
				case 'f': return ReadWord(json, "alse", false);
				case 'n': return ReadWord(json, "ull", null);
			}
			if (c == '-' || Char.IsDigit(c)) {
				json.MovePrev();
				return ReadNumber(json);
			}
			throw new JsonRpcException(json.GetDebugString("Invalid character '" + c + "'"));
		}

		object ReadWord(JsonString json, string rest, object value)
		{
			if (json.MoveNext(rest.Length) != rest)
				throw new JsonRpcException(json.GetDebugString("Invalid literal"));
			return value;
		}

		IDictionary ReadObject(JsonString json)
		{
			Hashtable dict = new Hashtable();
			char c;
			if (!json.GetNextNonEmptyChar(out c))
				throw new JsonRpcException(json.GetDebugString("Unterminated object"));
			if (c == '}')
				return dict;
			for (;;) {
				if (c != '"')
					throw new JsonRpcException(json.GetDebugString("Member name expected"));
				string name = ReadString(json);
				if (!json.GetNextNonEmptyChar(out c) || c != ':')
					throw new JsonRpcException(json.GetDebugString("':' expected"));
				dict[name] = ReadValue(json);
				if (!json.GetNextNonEmptyChar(out c))
					throw new JsonRpcException(json.GetDebugString("Unterminated object"));
				if (c == '}')
					return dict;
				// After a comma the next non-blank character is read here, so the loop top checks
				// that it is a quote; a trailing comma as in {"a":1,} fails there with Member name
				// expected.
				if (c != ',' || !json.GetNextNonEmptyChar(out c))
					throw new JsonRpcException(json.GetDebugString("',' expected"));
			}
		}

		ArrayList ReadArray(JsonString json)
		{
			ArrayList list = new ArrayList();
			char c;
			if (!json.GetNextNonEmptyChar(out c))
				throw new JsonRpcException(json.GetDebugString("Unterminated array"));
			if (c == ']')
				return list;
			json.MovePrev();
			for (;;) {
				list.Add(ReadValue(json));
				if (!json.GetNextNonEmptyChar(out c))
					throw new JsonRpcException(json.GetDebugString("Unterminated array"));
				if (c == ']')
					return list;
				// A trailing comma as in [1,] fails in ReadValue, which rejects ']' as an invalid
				// character.
				if (c != ',')
					throw new JsonRpcException(json.GetDebugString("',' expected"));
			}
		}

		string ReadString(JsonString json)
		{
			StringBuilder sb = new StringBuilder();
			char c;
			while (json.MoveNext(out c)) {
				if (c == '"')
					return sb.ToString();
				if (c != '\\') {
					sb.Append(c);
					continue;
				}
				if (!json.MoveNext(out c))
					break;
				// Escapes not listed here, such as \" \\ and \/, reach the default case and append
				// the character after the backslash.
				switch (c) {
					case 'b': sb.Append('\b'); break;
					case 'f': sb.Append('\f'); break;
					case 'n': sb.Append('\n'); break;
					case 'r': sb.Append('\r'); break;
					case 't': sb.Append('\t'); break;
					case 'u':
						string hex = json.MoveNext(4);
						if (hex == null)
							throw new JsonRpcException(json.GetDebugString("Invalid escape"));
						sb.Append((char)int.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
						break;
					default: sb.Append(c); break;
				}
			}
			throw new JsonRpcException(json.GetDebugString("Unterminated string"));
		}

		object ReadNumber(JsonString json)
		{
			StringBuilder sb = new StringBuilder();
			char c;
			while (json.MoveNext(out c)) {
				// Sign, dot and exponent letters are collected in any order; the parses below
				// decide whether the text is a number.
				if (Char.IsDigit(c) || c == '-' || c == '+' || c == '.' || c == 'e' || c == 'E') {
					sb.Append(c);
				}
				else {
					json.MovePrev();
					break;
				}
			}
			string s = sb.ToString();
			int i;
			// The smallest fitting type wins: 42 gives int, 3000000000 gives long, and 1.5 or 1e3
			// fail both integer parses, which allow only a leading sign, and give double.
			if (int.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out i))
				return i;
			long l;
			if (long.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l))
				return l;
			// Text that is not a number, e.g. a lone '-', makes double.Parse throw a
			// FormatException rather than a JsonRpcException.
			return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		#endregion
	}
}
