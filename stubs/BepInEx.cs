// Stand-in for the BepInEx mod loader, which is not rebuilt: the plug-in attributes, the plug-in base
// class with its config file and logger, and nothing else. The start loads only this plug-in, so
// dependencies are not checked.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// The version argument is dropped here, whereas BepInEx keeps it as the plug-in's Version.
        /// </summary>
        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
            this.Name = Name;
        }

        public string GUID { get; }
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        public enum DependencyFlags
        {
            HardDependency = 1
        }

        /// <summary>
        /// Both arguments are ignored and only HardDependency exists, whereas BepInEx stores the
        /// dependency's GUID and flags.
        /// </summary>
        public BepInDependency(string DependencyGUID, DependencyFlags Flags)
        {
        }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            var info = GetType().GetCustomAttribute<BepInPlugin>();
            // The current folder stands for the game's folder.
            Config = new ConfigFile(Path.Combine("BepInEx", "config", info.GUID + ".cfg"));
            Logger = new ManualLogSource(info.Name);
        }

        public ConfigFile Config { get; }
        protected ManualLogSource Logger { get; }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        private readonly string sourceName;

        public ManualLogSource(string sourceName)
        {
            this.sourceName = sourceName;
        }

        public void LogInfo(object data) => Console.WriteLine($"[Info   :{sourceName}] {data}");
    }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T>
    {
        public T Value { get; set; }
    }

    // Kept as "[section]" headers and "key = value" lines, each with its description as a comment above.
    public class ConfigFile
    {
        private readonly string path;
        private readonly List<(string section, string key, string description, string value)> entries = new List<(string, string, string, string)>();

        public ConfigFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Binding the same section and key twice adds a second entry here, whereas BepInEx returns
        /// the existing entry.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            var entry = new ConfigEntry<T> { Value = defaultValue };
            string saved = Read(section, key);
            if (saved != null)
            {
                try
                {
                    entry.Value = (T)Convert.ChangeType(saved, typeof(T), CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
            }
            var text = Convert.ToString(entry.Value, CultureInfo.InvariantCulture);
            entries.Add((section, key, description, entry.Value is bool ? text.ToLowerInvariant() : text));
            Write();
            return entry;
        }

        private string Read(string section, string key)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            string current = null;
            foreach (var line in File.ReadAllLines(path))
            {
                var text = line.Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    current = text.Substring(1, text.Length - 2);
                }
                else if (current == section && text.Contains('=') && text.Substring(0, text.IndexOf('=')).Trim() == key)
                {
                    return text.Substring(text.IndexOf('=') + 1).Trim();
                }
            }
            return null;
        }

        private void Write()
        {
            var lines = new List<string>();
            string current = null;
            foreach (var (section, key, description, value) in entries)
            {
                if (section != current)
                {
                    lines.Add($"[{section}]");
                    current = section;
                }
                lines.Add("# " + description);
                lines.Add($"{key} = {value}");
                lines.Add("");
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines);
        }
    }
}
