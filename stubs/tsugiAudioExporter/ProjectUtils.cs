// Stand-in for the maker's audio exporter library (tsugiAudioExporter), which is not in the
// repository and can't be had: the project checks of the exporter panels. A project is the file
// the panel's dialog filters for, which must exist and parse (XML, or a JSON object for
// GameMaker). The FMOD Studio lists are read from the project's Metadata/<class>/{guid}.xml files,
// each holding <objects><object class="<class>" id="{guid}"><property name="name"><value>...
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Xml.Linq;

namespace tsugiAudioExporter
{
    public static class ADX2Utils
    {
        public static bool IsValidProject(string fileName) { return ProjectFile.Parses(fileName, ".atmcproject"); }
    }

    public static class WwiseUtils
    {
        public static bool IsValidProject(string fileName) { return ProjectFile.Parses(fileName, ".wproj"); }
    }

    public static class GameMakerUtils
    {
        public static bool IsValidProject(string fileName) { return ProjectFile.Parses(fileName, ".yyp"); }
    }

    public static class FMODStudioUtils
    {
        public static bool IsValidProject(string fileName) { return ProjectFile.Parses(fileName, ".fspro"); }

        /// <summary>"/" (the Assets folder itself, Guid.Empty) and the project's AudioFolder objects.</summary>
        public static SortedDictionary<string, Guid> GetAudioFolders(string fileName) { return ReadObjects(fileName, "AudioFolder", "/"); }

        /// <summary>The project's Bank objects, or "Master" (Guid.Empty, made on export) when it has none.</summary>
        public static SortedDictionary<string, Guid> GetBanks(string fileName)
        {
            SortedDictionary<string, Guid> banks = ReadObjects(fileName, "Bank", null);
            if (banks.Count == 0)
                banks.Add("Master", Guid.Empty);
            return banks;
        }

        /// <summary>"/" (the top, Guid.Empty) and the project's EventFolder objects.</summary>
        public static SortedDictionary<string, Guid> GetEventFolders(string fileName) { return ReadObjects(fileName, "EventFolder", "/"); }

        /// <summary>
        /// The objects of objectClass in the project by their property key (their name unless
        /// given), with top first when given.
        /// </summary>
        internal static SortedDictionary<string, Guid> ReadObjects(string fileName, string objectClass, string top, string key = "name")
        {
            SortedDictionary<string, Guid> found = new SortedDictionary<string, Guid>();
            if (top != null)
                found.Add(top, Guid.Empty);
            string folder = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(fileName)), "Metadata", objectClass);
            if (!Directory.Exists(folder))
                return found;

            foreach (string file in Directory.GetFiles(folder, "*.xml"))
            {
                try
                {
                    foreach (XElement item in XDocument.Load(file).Root.Elements("object").Where(o => (string)o.Attribute("class") == objectClass))
                    {
                        string value = item.Elements("property").Where(p => (string)p.Attribute("name") == key).Select(p => (string)p.Element("value")).FirstOrDefault();
                        if (!string.IsNullOrEmpty(value))
                            found[value] = Guid.Parse((string)item.Attribute("id"));
                    }
                }
                catch (Exception)
                {
                    // A file that isn't such an object is no folder or bank.
                }
            }
            return found;
        }
    }

    internal static class ProjectFile
    {
        internal static readonly JavaScriptSerializer Json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

        /// <summary>
        /// True when fileName exists, has the extension and parses: a .yyp as a JSON object,
        /// anything else as XML.
        /// </summary>
        internal static bool Parses(string fileName, string extension)
        {
            if (!File.Exists(fileName) || !extension.Equals(Path.GetExtension(fileName), StringComparison.OrdinalIgnoreCase))
                return false;
            try
            {
                if (extension == ".yyp")
                    return ReadJson(fileName) != null;
                XDocument.Load(fileName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal static Dictionary<string, object> ReadJson(string fileName)
        {
            // GameMaker writes a comma after the last item of an object or array.
            return Json.DeserializeObject(Regex.Replace(File.ReadAllText(fileName), @",(\s*[}\]])", "$1")) as Dictionary<string, object>;
        }
    }
}
