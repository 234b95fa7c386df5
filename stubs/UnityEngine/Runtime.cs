// Stand-in for the Unity engine's runtime services that the game's scripts call: time, saved
// preferences (in memory, and in a file when the host gives one), log, device and URL calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;

        public static float deltaTime { get; internal set; }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static string file;

        /// <summary>Starts from the saves in that file and writes each change to it; null keeps a fresh save in memory.</summary>
        public static void UseFile(string path)
        {
            values.Clear();
            file = path;
            if (path == null || !File.Exists(path))
                return;
            foreach (var line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    values[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out var value) && int.TryParse(value, out var number) ? number : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value.ToString();
            if (file != null)
                File.WriteAllLines(file, values.Select(v => v.Key + "=" + v.Value));
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out var value) ? value : "";
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Show("log", message);
        }
    }

    public static class Mathf
    {
        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Engine.Show("url", url);
        }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    /// <summary>Stand-in for the leaderboard service: it records the score posted to each board and answers true.</summary>
    public static class Social
    {
        public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            scores[board] = score;
            Engine.Show("leaderboard " + board, score);
            callback(true);
        }
    }
}
