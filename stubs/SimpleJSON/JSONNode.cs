// Replacement for SimpleJSON: a JSON node read by key or index, handing the parsing to
// System.Text.Json.
using System.Text.Json;

namespace SimpleJSON
{
	public class JSONNode
	{
		JsonElement element;

		JSONNode(JsonElement element)
		{
			this.element = element;
		}

		public static JSONNode Parse(string json)
		{
			return new JSONNode(JsonDocument.Parse(json).RootElement.Clone());
		}

		/// <summary>
		/// A key the object lacks gives null.
		/// </summary>
		public JSONNode this[string key]
		{
			get
			{
				JsonElement child;
				return element.ValueKind == JsonValueKind.Object && element.TryGetProperty(key, out child) ? new JSONNode(child) : null;
			}
		}

		/// <summary>
		/// An index out of range, or a node that is not an array, throws here, while SimpleJSON
		/// hands back a placeholder node instead.
		/// </summary>
		public JSONNode this[int index]
		{
			get { return new JSONNode(element[index]); }
		}

		public int Count
		{
			get { return element.ValueKind == JsonValueKind.Array ? element.GetArrayLength() : 0; }
		}

		public string Value
		{
			get { return element.ValueKind == JsonValueKind.String ? element.GetString() : element.GetRawText(); }
		}

		public int AsInt
		{
			get
			{
				int n;
				return element.ValueKind == JsonValueKind.Number ? (int)element.GetDouble() : int.TryParse(Value, out n) ? n : 0;
			}
		}

		public bool AsBool
		{
			get { return element.ValueKind == JsonValueKind.True || Value == "true"; }
		}

		public static implicit operator string(JSONNode node)
		{
			return node == null ? null : node.Value;
		}

		public override string ToString()
		{
			return element.GetRawText();
		}
	}
}
