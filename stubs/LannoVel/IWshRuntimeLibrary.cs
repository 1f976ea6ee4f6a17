// Stand-in for the Windows Script Host object model (the COM library IWshRuntimeLibrary) that
// mainForm.AutoRun uses to find and make the program's desktop shortcut. Its interop types are compiled
// into the program, as embedded interop types are. A shortcut here is a small text file at its path, one
// "Name=value" line per property: Save writes it, CreateShortcut reads an existing one back.
using System.Collections.Generic;
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public class WshShellClass : WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string Description { get; set; }
        string WorkingDirectory { get; set; }
        string IconLocation { get; set; }
        int WindowStyle { get; set; }
        void Save();
    }

    internal class WshShortcut : IWshShortcut
    {
        private readonly string path;
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public WshShortcut(string path)
        {
            this.path = path;
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    int i = line.IndexOf('=');
                    if (i > 0)
                    {
                        values[line.Substring(0, i)] = line.Substring(i + 1);
                    }
                }
            }
        }

        private string Get(string name)
        {
            string value;
            return values.TryGetValue(name, out value) ? value : "";
        }

        public string TargetPath { get { return Get("TargetPath"); } set { values["TargetPath"] = value; } }
        public string Arguments { get { return Get("Arguments"); } set { values["Arguments"] = value; } }
        public string Description { get { return Get("Description"); } set { values["Description"] = value; } }
        public string WorkingDirectory { get { return Get("WorkingDirectory"); } set { values["WorkingDirectory"] = value; } }
        public string IconLocation { get { return Get("IconLocation"); } set { values["IconLocation"] = value; } }
        public int WindowStyle
        {
            get { int style; return int.TryParse(Get("WindowStyle"), out style) ? style : 1; }
            set { values["WindowStyle"] = value.ToString(); }
        }

        public void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in values)
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            File.WriteAllLines(path, lines);
        }
    }
}
