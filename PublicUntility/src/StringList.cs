using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PublicUntility
{
    /// <summary>
    /// Lines of text, read from and written to a file; "key=value" lines are looked up by key.
    /// </summary>
    public class StringList : IDisposable
    {
        private List<string> lines = new List<string>();

        public void AppendText(string line)
        {
            lines.Add(line);
        }

        public void SaveToFile(string path)
        {
            File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
        }

        public void LoadFromFile(string path)
        {
            lines = new List<string>(File.ReadAllLines(path, Encoding.UTF8));
        }

        /// <summary>
        /// The value of the first "key=value" line with this key, or an empty string.
        /// </summary>
        public string GetValue(string key)
        {
            foreach (string line in lines)
            {
                int pos = line.IndexOf('=');
                if (pos > 0 && line.Substring(0, pos).Trim() == key)
                {
                    return line.Substring(pos + 1).Trim();
                }
            }
            return string.Empty;
        }

        public void Dispose()
        {
            lines.Clear();
        }
    }
}
