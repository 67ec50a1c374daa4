// Stand-in for the maker's audio exporter library (tsugiAudioExporter), which is not in the
// repository and can't be had: the export of rendered audio files into a game audio middleware
// project. The tools themselves are host programs and not here. An export copies the files to
// where the tool takes new audio from and writes what the options describe beside them, in a
// plain XML or JSON layout of the tool's project (the folder of the project file):
//   ADX2       Materials/<file>, and CueSheets/<cue sheet>.xml unless materials only
//   FMOD       Assets/[<audio folder>/]<file>, Metadata/AudioFile|Event|Bank/{guid}.xml
//   Wwise      Originals/SFX/<file>, Actor-Mixer Hierarchy/<work unit>.wwu
//   GameMaker  sounds/<name>/<name>.<ext> and <name>.yy, listed in the .yyp's resources
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace tsugiAudioExporter
{
    public static class AudioExporter
    {
        /// <summary>
        /// Exports files into the project options.ExportPath of the tool that the type of options
        /// stands for, then starts options.EditorPath on the project when RunEditorAfterExport is
        /// set and the editor exists. On failure returns false with the reason in error.
        /// </summary>
        public static bool Export(string[] files, Options options, out string error)
        {
            string reason;
            try
            {
                if (files == null || files.Length == 0)
                    reason = "There are no audio files to export.";
                else if (options is ADX2Options)
                    reason = ExportADX2(files, (ADX2Options)options);
                else if (options is FMODStudioOptions)
                    reason = ExportFMOD(files, (FMODStudioOptions)options);
                else if (options is WWiseOptions)
                    reason = ExportWwise(files, (WWiseOptions)options);
                else if (options is GameMakerOptions)
                    reason = ExportGameMaker(files, (GameMakerOptions)options);
                else
                    reason = "There are no options of a tool to export to.";

                if (reason == null && options.RunEditorAfterExport && File.Exists(options.EditorPath))
                    Process.Start(new ProcessStartInfo(options.EditorPath, "\"" + options.ExportPath + "\"") { UseShellExecute = false });
            }
            catch (Exception e)
            {
                reason = e.Message;
            }
            error = reason ?? string.Empty;
            return reason == null;
        }

        #region ADX2

        private static string ExportADX2(string[] files, ADX2Options options)
        {
            if (!ADX2Utils.IsValidProject(options.ExportPath))
                return "This is not an ADX2 project: " + options.ExportPath;
            bool cues = options.Organization != ADX2Options.CueOrganization.MaterialsOnly;
            string reason = cues ? CheckName(options.CueSheetName, "cue sheet") : null;
            if (reason != null)
                return reason;

            string project = ProjectFolder(options);
            string[] materials = CopyFiles(files, Path.Combine(project, "Materials"));
            if (!cues)
                return null;

            string path = Path.Combine(project, "CueSheets", options.CueSheetName + ".xml");
            XDocument sheet = File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("CueSheet", new XAttribute("Name", options.CueSheetName)));
            if (options.Organization == ADX2Options.CueOrganization.OneCuePerSound)
            {
                foreach (string material in materials)
                    Put(sheet.Root, Cue(Path.GetFileNameWithoutExtension(material), new[] { material }, options));
            }
            else
            {
                // Variations are named <sound>_01, <sound>_02...: the cue takes <sound>.
                Put(sheet.Root, Cue(Regex.Replace(Path.GetFileNameWithoutExtension(materials[0]), @"_\d+$", ""), materials, options));
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            sheet.Save(path);
            return null;
        }

        private static XElement Cue(string name, IEnumerable<string> materials, ADX2Options options)
        {
            return new XElement("Cue",
                new XAttribute("Name", name),
                new XAttribute("Type", options.TypeOfCue),
                new XAttribute("VoiceBehaviour", options.CueVoiceBehaviour),
                new XAttribute("Volume", options.CueVolume),
                new XAttribute("Pitch", options.CuePitch),
                new XAttribute("VolumeRandomRange", options.CueVolumeRandomRange),
                new XAttribute("PitchRandomRange", options.CuePitchRandomRange),
                materials.Select(m => new XElement("Track", new XAttribute("Material", "Materials/" + m))));
        }

        #endregion

        #region FMOD Studio

        private static string ExportFMOD(string[] files, FMODStudioOptions options)
        {
            if (!FMODStudioUtils.IsValidProject(options.ExportPath))
                return "This is not a FMOD Studio project: " + options.ExportPath;
            FMODStudioOptions.Mode mode = options.GenerationMode;
            bool oneEvent = mode == FMODStudioOptions.Mode.MultiSound || mode == FMODStudioOptions.Mode.ScattererSound;
            Guid audioFolder, bank = Guid.Empty, eventFolder = Guid.Empty;
            if (!FMODStudioUtils.GetAudioFolders(options.ExportPath).TryGetValue(options.AudioFolderName ?? "", out audioFolder))
                return "The project has no audio bin folder " + options.AudioFolderName;
            if (mode != FMODStudioOptions.Mode.NoEvent)
            {
                if (!FMODStudioUtils.GetBanks(options.ExportPath).TryGetValue(options.BankName ?? "", out bank))
                    return "The project has no bank " + options.BankName;
                if (!FMODStudioUtils.GetEventFolders(options.ExportPath).TryGetValue(options.EventFolderName ?? "", out eventFolder))
                    return "The project has no event folder " + options.EventFolderName;
                string reason = oneEvent ? CheckName(options.EventName, "event") : null;
                if (reason != null)
                    return reason;
            }

            string project = ProjectFolder(options);
            string assets = audioFolder == Guid.Empty ? "" : options.AudioFolderName + "/";
            string[] names = CopyFiles(files, Path.Combine(project, "Assets", assets));
            // A file exported again keeps its AudioFile object.
            SortedDictionary<string, Guid> known = FMODStudioUtils.ReadObjects(options.ExportPath, "AudioFile", null, "assetPath");
            Guid[] audioFiles = new Guid[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                if (known.TryGetValue(assets + names[i], out audioFiles[i]))
                    continue;
                audioFiles[i] = Guid.NewGuid();
                SaveFMODObjects(project, "AudioFile", audioFiles[i], FMODObject("AudioFile", audioFiles[i],
                    FMODProperty("assetPath", assets + names[i]),
                    audioFolder == Guid.Empty ? null : FMODRelationship("folder", audioFolder)));
            }
            if (mode == FMODStudioOptions.Mode.NoEvent)
                return null;

            if (bank == Guid.Empty)
            {
                bank = Guid.NewGuid();
                SaveFMODObjects(project, "Bank", bank, FMODObject("Bank", bank, FMODProperty("name", options.BankName)));
            }
            FMODStudioOptions.SingleSound settings = options.SettingsSingleSound;
            object[] soundSettings = { FMODProperty("volume", settings.Volume), FMODProperty("pitch", settings.Pitch), FMODProperty("looping", settings.Looping) };
            Guid[] sounds = audioFiles.Select(a => Guid.NewGuid()).ToArray();
            if (oneEvent)
            {
                Guid instrument = Guid.NewGuid();
                List<XElement> objects = new List<XElement>();
                objects.Add(FMODObject(mode.ToString(), instrument, soundSettings, FMODRelationship("sounds", sounds)));
                for (int i = 0; i < sounds.Length; i++)
                    objects.Add(FMODObject("SingleSound", sounds[i], FMODRelationship("audioFile", audioFiles[i])));
                SaveFMODEvent(project, options.EventName, instrument, bank, eventFolder, options, objects.ToArray());
            }
            else
            {
                for (int i = 0; i < sounds.Length; i++)
                    SaveFMODEvent(project, Path.GetFileNameWithoutExtension(names[i]), sounds[i], bank, eventFolder, options,
                        FMODObject("SingleSound", sounds[i], soundSettings, FMODRelationship("audioFile", audioFiles[i])));
            }
            return null;
        }

        private static void SaveFMODEvent(string project, string name, Guid instrument, Guid bank, Guid folder, FMODStudioOptions options, params XElement[] instruments)
        {
            Guid id = Guid.NewGuid();
            XElement evt = FMODObject("Event", id,
                FMODProperty("name", name),
                FMODProperty("color", options.EventClipColor),
                folder == Guid.Empty ? null : FMODRelationship("folder", folder),
                FMODRelationship("banks", bank),
                FMODRelationship("instruments", instrument));
            SaveFMODObjects(project, "Event", id, evt, instruments);
        }

        private static void SaveFMODObjects(string project, string objectClass, Guid id, params object[] objects)
        {
            string folder = Path.Combine(project, "Metadata", objectClass);
            Directory.CreateDirectory(folder);
            new XDocument(new XElement("objects", new XAttribute("serializationModel", "Studio.02.00.00"), objects)).Save(Path.Combine(folder, id.ToString("B") + ".xml"));
        }

        private static XElement FMODObject(string objectClass, Guid id, params object[] content)
        {
            return new XElement("object", new XAttribute("class", objectClass), new XAttribute("id", id.ToString("B")), content);
        }

        private static XElement FMODProperty(string name, object value)
        {
            return new XElement("property", new XAttribute("name", name), new XElement("value", value));
        }

        private static XElement FMODRelationship(string name, params Guid[] destinations)
        {
            return new XElement("relationship", new XAttribute("name", name), destinations.Select(d => new XElement("destination", d.ToString("B"))));
        }

        #endregion

        #region Wwise

        private static string ExportWwise(string[] files, WWiseOptions options)
        {
            if (!WwiseUtils.IsValidProject(options.ExportPath))
                return "This is not a Wwise project: " + options.ExportPath;
            WWiseOptions.ContainerType type = options.TypeOfContainer;
            string reason = CheckName(options.NewWorkUnitName, "work unit")
                ?? (type == WWiseOptions.ContainerType.None ? null : CheckName(options.ContainerName, "container"));
            if (reason != null)
                return reason;

            string project = ProjectFolder(options);
            string[] names = CopyFiles(files, Path.Combine(project, "Originals", "SFX"));
            string path = Path.Combine(project, "Actor-Mixer Hierarchy", options.NewWorkUnitName + ".wwu");
            XDocument workUnit = File.Exists(path) ? XDocument.Load(path) : new XDocument(
                new XElement("WwiseDocument", new XAttribute("Type", "WorkUnit"), WwiseId(),
                    new XElement("AudioObjects",
                        new XElement("WorkUnit", new XAttribute("Name", options.NewWorkUnitName), WwiseId(), new XAttribute("PersistMode", "Standalone"),
                            new XElement("ChildrenList")))));
            XElement children = workUnit.Descendants("WorkUnit").First().Element("ChildrenList");

            IEnumerable<XElement> sounds = names.Select(n => new XElement("Sound", new XAttribute("Name", Path.GetFileNameWithoutExtension(n)), WwiseId(),
                new XElement("PropertyList",
                    WwiseProperty("Volume", "Real64", options.DefaultVoiceVolume),
                    WwiseProperty("Pitch", "int32", options.DefaultVoicePitch),
                    WwiseProperty("Lowpass", "int16", options.DefaultVoiceLPF)),
                new XElement("ChildrenList",
                    new XElement("AudioFileSource", new XAttribute("Name", Path.GetFileNameWithoutExtension(n)), WwiseId(),
                        new XElement("Language", "SFX"),
                        new XElement("AudioFile", n)))));
            if (type == WWiseOptions.ContainerType.None)
            {
                foreach (XElement sound in sounds)
                    Put(children, sound);
            }
            else
            {
                // Random and sequence containers are one kind, told apart by a property.
                bool randomSequence = type == WWiseOptions.ContainerType.RandomContainer || type == WWiseOptions.ContainerType.SequenceContainer;
                Put(children, new XElement(randomSequence ? "RandomSequenceContainer" : type.ToString(),
                    new XAttribute("Name", options.ContainerName), WwiseId(),
                    randomSequence ? new XElement("PropertyList", WwiseProperty("RandomOrSequence", "int16", type == WWiseOptions.ContainerType.RandomContainer ? 1 : 0)) : null,
                    new XElement("ChildrenList", sounds)));
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            workUnit.Save(path);
            return null;
        }

        private static XAttribute WwiseId()
        {
            return new XAttribute("ID", Guid.NewGuid().ToString("B").ToUpperInvariant());
        }

        private static XElement WwiseProperty(string name, string type, object value)
        {
            return new XElement("Property", new XAttribute("Name", name), new XAttribute("Type", type), new XAttribute("Value", value));
        }

        #endregion

        #region GameMaker

        private static string ExportGameMaker(string[] files, GameMakerOptions options)
        {
            if (!GameMakerUtils.IsValidProject(options.ExportPath))
                return "This is not a GameMaker project: " + options.ExportPath;

            string project = ProjectFolder(options);
            Dictionary<string, object> projectFile = ProjectFile.ReadJson(options.ExportPath);
            object listed;
            List<object> resources = new List<object>((projectFile.TryGetValue("resources", out listed) ? listed as object[] : null) ?? new object[0]);
            foreach (string file in files)
            {
                // A GameMaker resource name is an identifier.
                string name = Regex.Replace(Path.GetFileNameWithoutExtension(file), "[^A-Za-z0-9_]", "_");
                string soundFile = name + Path.GetExtension(file);
                string folder = Path.Combine(project, "sounds", name);
                Directory.CreateDirectory(folder);
                File.Copy(file, Path.Combine(folder, soundFile), true);
                File.WriteAllText(Path.Combine(folder, name + ".yy"), ProjectFile.Json.Serialize(new Dictionary<string, object> {
                    { "resourceType", "GMSound" },
                    { "name", name },
                    { "soundFile", soundFile },
                    { "compression", (int)options.Compression },
                    { "type", (int)options.PositionType },
                    { "bitDepth", options.BitDepth },
                    { "bitRate", options.BitRate },
                    { "sampleRate", options.SampleRate },
                }));

                string yyPath = "sounds/" + name + "/" + name + ".yy";
                if (!resources.OfType<Dictionary<string, object>>().Any(r => r.TryGetValue("id", out object id) && id is Dictionary<string, object> d && d.TryGetValue("path", out object p) && yyPath.Equals(p)))
                    resources.Add(new Dictionary<string, object> { { "id", new Dictionary<string, object> { { "name", name }, { "path", yyPath } } } });
            }
            projectFile["resources"] = resources;
            File.WriteAllText(options.ExportPath, ProjectFile.Json.Serialize(projectFile));
            return null;
        }

        #endregion

        #region Helpers

        private static string ProjectFolder(Options options)
        {
            return Path.GetDirectoryName(Path.GetFullPath(options.ExportPath));
        }

        /// <summary>Copies files into folder and returns their file names.</summary>
        private static string[] CopyFiles(string[] files, string folder)
        {
            Directory.CreateDirectory(folder);
            foreach (string file in files)
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
            return files.Select(Path.GetFileName).ToArray();
        }

        /// <summary>Null when name can name a file, else the reason why not.</summary>
        private static string CheckName(string name, string what)
        {
            if (string.IsNullOrWhiteSpace(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOfAny(@"\/:*?""<>|".ToCharArray()) >= 0)
                return "The " + what + " name \"" + name + "\" is empty or can't name a file.";
            return null;
        }

        /// <summary>Adds child to parent in place of any child with its Name.</summary>
        private static void Put(XElement parent, XElement child)
        {
            parent.Elements().Where(e => (string)e.Attribute("Name") == (string)child.Attribute("Name")).Remove();
            parent.Add(child);
        }

        #endregion
    }
}
