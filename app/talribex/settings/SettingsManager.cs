using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace talribex.settings
{
    /// <summary>
    /// Keeps named settings and stores them as a JSON file in the user's application data folder,
    /// under the given path parts (e.g. company and product name).
    /// </summary>
    public class SettingsManager
    {
        // Shared by every instance, so a file being written by one is never read half-written by
        // another one made for the same file.
        private static readonly object syncObject = new object();
        private readonly Dictionary<string, object> data = new Dictionary<string, object>();

        /// <summary>Name of the application the file belongs to, written in the file.</summary>
        public string AppName { get; }

        /// <summary>Full path of the settings file.</summary>
        public string FilePath { get; }

        public SettingsManager(string appName, string fileName, string[] pathParts)
        {
            AppName = appName;
            var parts = new List<string> { Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) };
            parts.AddRange(pathParts.Where(part => !string.IsNullOrEmpty(part)));
            parts.Add(fileName);
            FilePath = Path.Combine(parts.ToArray());
        }

        /// <summary>
        /// Gives a setting its default value, unless it already has one (e.g. read from the file).
        /// </summary>
        public void InitData(string key, object defaultValue)
        {
            lock (syncObject)
            {
                if (!data.ContainsKey(key)) data[key] = defaultValue;
            }
        }

        public void StoreData(string key, object value)
        {
            lock (syncObject) { data[key] = value; }
        }

        public bool GetBool(string key) { return Convert.ToBoolean(Get(key)); }
        public int GetInt(string key) { return Convert.ToInt32(Get(key)); }
        public string GetString(string key) { return Convert.ToString(Get(key)); }

        private object Get(string key)
        {
            lock (syncObject)
            {
                return data.TryGetValue(key, out var value) ? value : null;
            }
        }

        /// <summary>
        /// Reads the file. Returns false when there is none; throws when it cannot be read.
        /// </summary>
        public bool LoadFromFile()
        {
            lock (syncObject)
            {
                if (!File.Exists(FilePath)) return false;
                var file = JsonConvert.DeserializeObject<SettingsFile>(File.ReadAllText(FilePath));
                if (file?.Values == null || file.AppName != AppName)
                    throw new InvalidDataException($"{FilePath} is not a settings file of {AppName}");
                foreach (var pair in file.Values) data[pair.Key] = pair.Value;
            }
            return true;
        }

        public void SaveInFile()
        {
            // One lock over snapshot and write, so a save started earlier never overwrites the
            // file with older values.
            lock (syncObject)
            {
                var text = JsonConvert.SerializeObject(new SettingsFile { AppName = AppName, Values = new Dictionary<string, object>(data) }, Formatting.Indented);
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, text);
            }
        }

        public Task SaveInFileAsTask()
        {
            return Task.Run(() => SaveInFile());
        }

        /// <summary>
        /// Moves the settings file aside to a dated copy and returns the copy's path.
        /// </summary>
        public string CreateCopyAndDelete()
        {
            var copy = $"{FilePath}.{DateTime.Now:yyyyMMddHHmmss}.bak";
            File.Copy(FilePath, copy, true);
            File.Delete(FilePath);
            return copy;
        }

        private class SettingsFile
        {
            public string AppName { get; set; }
            public Dictionary<string, object> Values { get; set; }
        }
    }
}
