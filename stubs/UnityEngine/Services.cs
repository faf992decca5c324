// Stand-in for Unity's services, not Unity: a real HTTP GET for WWW, PlayerPrefs in a plain file (the path in
// PLAYERPREFS, else playerprefs.txt), and lines on standard output for what the device would do.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<(string text, string error)> request;

        public WWW(string url) { request = Task.Run(() => Get(url)); }

        static async Task<(string, string)> Get(string url)
        {
            try
            {
                using var response = await client.GetAsync(url);
                response.EnsureSuccessStatusCode();
                return (await response.Content.ReadAsStringAsync(), null);
            }
            catch (Exception e) { return ("", e.Message); }
        }

        public bool isDone => request.IsCompleted;
        // Reading the answer waits for it, so runs are repeatable.
        public string text => request.Result.text;
        public string data => text;
        public string error => request.Result.error;
        internal void Wait() => request.Wait();
    }

    public static class PlayerPrefs
    {
        static string path;
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values
        {
            get
            {
                var file = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
                if (file != path)
                {
                    path = file;
                    values = File.Exists(file) ? File.ReadLines(file).Select(l => l.Split('\t')).ToDictionary(f => f[0], f => f[1])
                        : new Dictionary<string, string>();
                }
                return values;
            }
        }

        static void Set(string key, string value)
        {
            Values[key] = value;
            // Unity keeps changes in memory and writes them to disk on PlayerPrefs.Save or on
            // quit. This stub rewrites the whole file on every Set.
            File.WriteAllLines(path, values.Select(v => v.Key + "\t" + v.Value));
        }

        public static int GetInt(string key, int defaultValue = 0) =>
            Values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0) =>
            Values.TryGetValue(key, out var v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : defaultValue;

        public static string GetString(string key) => Values.TryGetValue(key, out var v) ? v : "";
        public static void SetInt(string key, int value) => Set(key, value.ToString());
        public static void SetFloat(string key, float value) => Set(key, value.ToString(CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, value);
    }

    public static class Application
    {
        public static string identifier;

        public static void LoadLevel(string name)
        {
            Console.WriteLine("scene: " + name);
            Player.next = name;
        }

        /// <summary>
        /// Unity hands the address to the device to open; this stub only prints it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("open: " + url);
    }

    // The Android side: admob.admob shows a toast there.
    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className, params object[] args) =>
            Console.WriteLine($"android: {className}({string.Join(", ", args)})");
    }
}
