// Stand-in for SimpleJSON (not served by NuGet): the parse, string indexer and cast to string
// that the game uses, handing the parsing on to System.Text.Json.
using System.Text.Json;

namespace SimpleJSON {
	public class JSONNode {
		JsonElement element;

		public JSONNode (JsonElement element) {
			this.element = element;
		}

		//---A missing key gives null
		public JSONNode this[string key] {
			get {
				JsonElement value;
				if (element.ValueKind == JsonValueKind.Object && element.TryGetProperty(key, out value)) {
					return new JSONNode(value);
				}
				return null;
			}
		}

		public static implicit operator string (JSONNode node) {
			if (node == null) {
				return null;
			}
			return node.element.ValueKind == JsonValueKind.String ? node.element.GetString() : node.element.GetRawText();
		}
	}

	public static class JSON {
		public static JSONNode Parse (string text) {
			return new JSONNode(JsonDocument.Parse(text).RootElement);
		}
	}
}
