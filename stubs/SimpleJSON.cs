// Stand-in for the SimpleJSON library (SimpleJSON): a JSONNode wraps a node of System.Text.Json,
// which does the parsing and writing. Only what the game calls is here.
using System.Globalization;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string text)
        {
            return new JSONNode(JsonNode.Parse(text));
        }
    }

    public class JSONNode
    {
        static readonly JsonSerializerOptions _compact = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        internal readonly JsonNode node;

        internal JSONNode(JsonNode node)
        {
            this.node = node;
        }

        /// <summary>
        /// A missing key reads as an empty node: Value "", AsInt 0, Count 0.
        /// </summary>
        public JSONNode this[string key]
        {
            get { return new JSONNode(node is JsonObject o ? o[key] : null); }
            set { node.AsObject()[key] = value?.node; }
        }

        public JSONNode this[int index]
        {
            get { return new JSONNode(node.AsArray()[index]); }
        }

        public string Value
        {
            get
            {
                if (node is JsonValue v && v.TryGetValue(out string s))
                {
                    return s;
                }
                return node == null ? string.Empty : node.ToJsonString(_compact);
            }
        }

        double AsDouble
        {
            get { return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : 0; }
        }

        public float AsFloat
        {
            get { return (float)AsDouble; }
        }

        public int AsInt
        {
            get { return (int)AsDouble; }
        }

        public int Count
        {
            get { return node is JsonArray a ? a.Count : node is JsonObject o ? o.Count : 0; }
        }

        public override string ToString()
        {
            return node == null ? "null" : node.ToJsonString(_compact);
        }

        public static implicit operator JSONNode(string value) { return new JSONNode(JsonValue.Create(value)); }
        public static implicit operator JSONNode(int value) { return new JSONNode(JsonValue.Create(value)); }
        public static implicit operator JSONNode(float value) { return new JSONNode(JsonValue.Create(value)); }
    }

    public class JSONArray : JSONNode
    {
        public JSONArray() : base(new JsonArray())
        {
        }

        public void Add(JSONNode item)
        {
            node.AsArray().Add(item?.node);
        }
    }
}
