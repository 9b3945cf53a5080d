// Stand-in for MiniJSON: Serialize and Deserialize, handing on to System.Text.Json. Objects come
// back as Dictionary<string, object>, arrays as List<object>, integers as long, other numbers as
// double. Non-ASCII characters are written as \uXXXX escapes.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;

namespace MiniJSON
{
    public static class Json
    {
        public static object Deserialize(string json)
        {
            if (json == null) return null;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(json)) return Read(doc.RootElement);
            }
            catch (JsonException) { return null; }
        }

        static object Read(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> dict = new Dictionary<string, object>();
                    foreach (JsonProperty p in e.EnumerateObject()) dict[p.Name] = Read(p.Value);
                    return dict;
                case JsonValueKind.Array:
                    List<object> list = new List<object>();
                    foreach (JsonElement item in e.EnumerateArray()) list.Add(Read(item));
                    return list;
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number:
                    long l;
                    return e.TryGetInt64(out l) ? (object)l : e.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }

        public static string Serialize(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (Utf8JsonWriter w = new Utf8JsonWriter(ms)) Write(w, obj);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        static void Write(Utf8JsonWriter w, object o)
        {
            if (o == null) w.WriteNullValue();
            else if (o is string) w.WriteStringValue((string)o);
            else if (o is bool) w.WriteBooleanValue((bool)o);
            else if (o is IDictionary)
            {
                w.WriteStartObject();
                foreach (DictionaryEntry kv in (IDictionary)o) { w.WritePropertyName(kv.Key.ToString()); Write(w, kv.Value); }
                w.WriteEndObject();
            }
            else if (o is IList)
            {
                w.WriteStartArray();
                foreach (object item in (IList)o) Write(w, item);
                w.WriteEndArray();
            }
            else if (o is int || o is long || o is short || o is byte) w.WriteNumberValue(System.Convert.ToInt64(o));
            else if (o is float || o is double) w.WriteNumberValue(System.Convert.ToDouble(o));
            else w.WriteStringValue(o.ToString());
        }
    }
}
