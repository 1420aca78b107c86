// Stand-in for the SimpleJSON library (outside code the game ships as source): JSON.Parse and the
// JSONNode reads the game makes, handing the parsing on to System.Text.Json. As in SimpleJSON, a
// missing key or a JSON null reads as a node that equals null, with an empty Value and zero numbers.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string aJSON)
		{
			return new JSONNode(JsonNode.Parse(aJSON));
		}
	}

	public class JSONNode
	{
		readonly JsonNode node;

		internal JSONNode(JsonNode node)
		{
			this.node = node;
		}

		public JSONNode this[string aKey]
		{
			get
			{
				JsonNode child = null;
				JsonObject obj = node as JsonObject;
				if (obj != null)
					obj.TryGetPropertyValue(aKey, out child);
				return new JSONNode(child);
			}
		}

		/// <summary>A string's text, or any other value as JSON writes it.</summary>
		public string Value
		{
			get
			{
				if (node == null)
					return string.Empty;
				return node.GetValueKind() == JsonValueKind.String ? node.GetValue<string>() : node.ToJsonString();
			}
		}

		public double AsDouble
		{
			get
			{
				double value;
				return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
			}
		}

		public int AsInt
		{
			get { return (int)AsDouble; }
		}

		public static bool operator ==(JSONNode a, object b)
		{
			if (b == null)
				return ReferenceEquals(a, null) || a.node == null;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(JSONNode a, object b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return this == obj;
		}

		public override int GetHashCode()
		{
			return node == null ? 0 : node.GetHashCode();
		}
	}
}
