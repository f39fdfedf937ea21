// Stand-in for the StudentLocalization library: texts come from <folder>/<name>.<culture>.txt,
// one KEY=text a line; a key the file lacks, or no file, gives the caller's default.
using System.Collections.Generic;
using System.IO;

namespace StudentLocalization
{
    public class Localization
    {
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();
        private string name;
        private string folder;

        public void Init(string name, string folder)
        {
            this.name = name;
            this.folder = folder;
        }

        public string Culture
        {
            set
            {
                texts.Clear();
                string file = Path.Combine(folder, name + "." + value + ".txt");
                if (!File.Exists(file))
                {
                    return;
                }
                foreach (string line in File.ReadAllLines(file))
                {
                    int separator = line.IndexOf('=');
                    if (separator > 0)
                    {
                        texts[line.Substring(0, separator).Trim()] = line.Substring(separator + 1);
                    }
                }
            }
        }

        public string GetString(string key, string defaultText)
        {
            string text;
            return texts.TryGetValue(key, out text) ? text : defaultText;
        }
    }
}
