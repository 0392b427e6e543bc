/*
 * Extension helpers over Newtonsoft JObject that read values with a null fallback and add
 * properties, returning the object so calls can chain.
 */
using System;
using Newtonsoft.Json.Linq;

namespace RenteRio.Network.Json
{
    public static class Extensions
    {
        public static T ValueOrDefault<T>(this JObject token, string keyOrPath, T defaultValue = default) {
            var found = token.SelectToken(keyOrPath);
            // A missing path and an explicit JSON null both yield defaultValue.
            if (found == null || found.Type == JTokenType.Null) return defaultValue;

            var type = typeof(T);

            // Guid and reference types are deserialized with ToObject, while other value types
            // convert through Value<T>.
            if (type == typeof(Guid) || !type.IsValueType)
                return found.ToObject<T>();

            return found.Value<T>();
        }

        /// <summary>
        /// Plain key lookup, not a path, and JSON null becomes C# null.
        /// </summary>
        public static JToken ValueOrNull(this JObject token, string key) {
            var found = token[key];
            return found == null || found.Type == JTokenType.Null ? null : found;
        }

        public static JObject AddProperty(this JObject json, string propertyName, object content)
        {
            json.Add(new JProperty(propertyName, content));
            return json;
        }

        public static JObject AddPropertiesFrom(this JObject target, JToken source, params string[] props)
        {
            foreach (string prop in props)
            {
                var found = source[prop];
                // Keys absent from source are skipped.
                if (found != null) target.Add(prop, found);
            }

            return target;
        }
    }
}
