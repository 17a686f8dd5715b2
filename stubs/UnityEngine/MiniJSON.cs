// A plain stand-in for MiniJSON, written for this project: only Json.Deserialize and Json.Serialize,
// handing on to System.Text.Json. Objects come back as Dictionary<string, object>, arrays as
// List<object>, numbers as long (whole) or double, and strings, bools and null as themselves.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace MiniJSON
{
    public static class Json
    {
        /// <summary>Returns null when the text is not valid JSON.</summary>
        public static object Deserialize(string json)
        {
            if (json == null) return null;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(json))
                {
                    return Convert(doc.RootElement);
                }
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static object Convert(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    var dict = new Dictionary<string, object>();
                    foreach (JsonProperty p in e.EnumerateObject()) dict[p.Name] = Convert(p.Value);
                    return dict;
                case JsonValueKind.Array:
                    var list = new List<object>();
                    foreach (JsonElement x in e.EnumerateArray()) list.Add(Convert(x));
                    return list;
                case JsonValueKind.String:
                    return e.GetString();
                case JsonValueKind.Number:
                    if (e.TryGetInt64(out long l)) return l;
                    return e.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }

        public static string Serialize(object obj)
        {
            return ToNode(obj)?.ToJsonString() ?? "null";
        }

        private static JsonNode ToNode(object obj)
        {
            switch (obj)
            {
                case null: return null;
                case string s: return JsonValue.Create(s);
                case bool b: return JsonValue.Create(b);
                case IDictionary d:
                    var o = new JsonObject();
                    foreach (DictionaryEntry kv in d) o[kv.Key.ToString()] = ToNode(kv.Value);
                    return o;
                case IEnumerable en:
                    var a = new JsonArray();
                    foreach (object x in en) a.Add(ToNode(x));
                    return a;
                case char c: return JsonValue.Create(c.ToString());
                case float f: return JsonValue.Create((double)f);
                case double dd: return JsonValue.Create(dd);
                case decimal m: return JsonValue.Create(m);
                case sbyte or byte or short or ushort or int or uint or long:
                    return JsonValue.Create(System.Convert.ToInt64(obj));
                case ulong ul: return JsonValue.Create(ul);
                default: return JsonValue.Create(obj.ToString());
            }
        }
    }
}
