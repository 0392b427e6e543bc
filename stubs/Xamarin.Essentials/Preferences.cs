// Stand-in for Xamarin.Essentials.Preferences (Android build): values are kept for real, in one
// JSON file (preferences.json) in the folder named by XAMARIN_ESSENTIALS_PREFERENCES_DIR, else in
// Xamarin.Essentials under the user's local application data. The file is read on each call, so a
// changed folder takes effect at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        public const string DirectoryVariable = "XAMARIN_ESSENTIALS_PREFERENCES_DIR";

        static readonly object gate = new object();

        static string FilePath
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable(DirectoryVariable);
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Xamarin.Essentials");
                return Path.Combine(dir, "preferences.json");
            }
        }

        public static string Get(string key, string defaultValue)
            => TryRead(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;

        public static int Get(string key, int defaultValue)
            => TryRead(key, out var v) && v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out var i) ? i : defaultValue;

        /// <summary>A null string removes the key, as on Android.</summary>
        public static void Set(string key, string value) => Write(key, value == null ? (JsonElement?)null : JsonSerializer.SerializeToElement(value));

        public static void Set(string key, int value) => Write(key, JsonSerializer.SerializeToElement(value));

        static Dictionary<string, JsonElement> Load(string path)
            => File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)) ?? new Dictionary<string, JsonElement>()
                : new Dictionary<string, JsonElement>();

        static bool TryRead(string key, out JsonElement value)
        {
            lock (gate)
                return Load(FilePath).TryGetValue(key, out value);
        }

        static void Write(string key, JsonElement? value)
        {
            lock (gate)
            {
                var path = FilePath;
                var all = Load(path);
                if (value.HasValue)
                    all[key] = value.Value;
                else
                    all.Remove(key);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                var temp = path + ".tmp";
                File.WriteAllText(temp, JsonSerializer.Serialize(all, new JsonSerializerOptions { WriteIndented = true }));
                File.Move(temp, path, true);
            }
        }
    }
}
