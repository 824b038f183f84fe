// Stand-in for the Facebook SDK's MiniJSON (no Facebook SDK here), handing on to Newtonsoft.Json:
// objects become Dictionary<string, object>, arrays List<object>, the rest plain values.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Facebook.MiniJSON
{
    public static class Json
    {
        public static object Deserialize(string json) { return Plain(JToken.Parse(json)); }

        static object Plain(JToken token)
        {
            if (token is JObject o) return o.Properties().ToDictionary(p => p.Name, p => Plain(p.Value));
            if (token is JArray a) return a.Select(Plain).ToList();
            return ((JValue)token).Value;
        }
    }
}
