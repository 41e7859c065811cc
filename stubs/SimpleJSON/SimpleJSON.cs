// Stand-in for the SimpleJSON library (SimpleJSON), built on System.Text.Json: a parsed tree with
// key and position indexers. A missing key gives a node that equals null and has an empty value.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace SimpleJSON
{
	public class JSONNode
	{
		readonly List<KeyValuePair<string, JSONNode>> children = new List<KeyValuePair<string, JSONNode>>();
		readonly string value;
		readonly bool missing, isArray;

		JSONNode(string value, bool missing, bool isArray) { this.value = value; this.missing = missing; this.isArray = isArray; }

		public static JSONNode Parse(string text)
		{
			using (JsonDocument doc = JsonDocument.Parse(text, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
				return From(doc.RootElement);
		}

		static JSONNode From(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					JSONNode o = new JSONNode(null, false, false);
					foreach (JsonProperty p in e.EnumerateObject()) o.children.Add(new KeyValuePair<string, JSONNode>(p.Name, From(p.Value)));
					return o;
				case JsonValueKind.Array:
					JSONNode a = new JSONNode(null, false, true);
					foreach (JsonElement x in e.EnumerateArray()) a.children.Add(new KeyValuePair<string, JSONNode>(null, From(x)));
					return a;
				case JsonValueKind.String: return new JSONNode(e.GetString(), false, false);
				// A JSON null literal becomes a node whose text is "null" and that is not missing,
				// so it does not equal null here. In the SimpleJSON library, a null literal gives
				// a node that does equal null.
				case JsonValueKind.Null: return new JSONNode("null", false, false);
				default: return new JSONNode(e.GetRawText(), false, false);
			}
		}

		static JSONNode Missing() { return new JSONNode("", true, false); }

		public JSONNode this[string key]
		{
			get { foreach (KeyValuePair<string, JSONNode> c in children) if (c.Key == key) return c.Value; return Missing(); }
		}

		public JSONNode this[int index]
		{
			get { return index >= 0 && index < children.Count ? children[index].Value : Missing(); }
		}

		public int Count { get { return children.Count; } }
		public string Value { get { return value ?? ""; } }
		public int AsInt { get { int i; double d; return int.TryParse(Value, out i) ? i : double.TryParse(Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d) ? (int)d : 0; } }

		public static implicit operator string(JSONNode n) { return n == null ? null : n.Value; }

		public static bool operator ==(JSONNode a, object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.missing, bNull = b == null || (b is JSONNode && ((JSONNode)b).missing);
			return aNull && bNull || ReferenceEquals(a, b);
		}
		public static bool operator !=(JSONNode a, object b) { return !(a == b); }

		/// <summary>Equal to a string with the same value, and to null when missing.</summary>
		public override bool Equals(object o) { return o is string ? !missing && value == (string)o : this == o; }
		public override int GetHashCode() { return Value.GetHashCode(); }

		public override string ToString()
		{
			// A string node gives its bare text here. The SimpleJSON library writes it as quoted
			// JSON.
			if (value != null) return value;
			if (isArray) return "[" + string.Join(",", children.Select(c => c.Value.ToJson())) + "]";
			return "{" + string.Join(",", children.Select(c => JsonSerializer.Serialize(c.Key) + ":" + c.Value.ToJson())) + "}";
		}

		string ToJson() { return value != null ? JsonSerializer.Serialize(value) : ToString(); }
	}

	public static class JSON
	{
		public static JSONNode Parse(string text) { return JSONNode.Parse(text); }
	}
}
