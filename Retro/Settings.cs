/*
 * Holds user preferences, namely exporter choice, tool executable paths, default folders,
 * variation count, animation toggle, skin and license key, plus the last window state. Persists
 * them under HKEY_CURRENT_USER. The constructor fills in defaults and probes Program Files (x86)
 * for FMOD Studio and the newest Wwise install. Read then overlays whatever the registry holds, so
 * the intended order is construct and then Read. Write stores preferences under a settings key
 * with a Paths subkey, and window state under a separate last-session key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.ComponentModel;
using Cylerel;

namespace Retro
{
    public class Settings
    {
        /// <summary>
        /// Write stores members by name and Read parses them back with Enum.Parse, which throws on
        /// a name it does not find, so renaming a member breaks values already saved.
        /// </summary>
        public enum Exporter
        {
            ADX2,
            FMOD,
            Wwise,
            GameMaker
        }

        private Exporter m_defaultExporter = Exporter.ADX2;

        private String m_defaultSoundFolder = "";
        private String m_defaultAudioFilesFolder = "";
        private String m_FMODExecutable = "";
        private String m_WwiseExecutable = "";
        private String m_ADX2Executable = "";
        private String m_GameMakerExcutable = "";
        private String m_sampleEditor = "";

        uint m_numVariations = 5;

        private bool m_bVariationForGameExportOnly = true;
        private bool m_bAnimationEnabled = true;

        /// <summary>
        /// LastPosition is meaningful only while this is true; without a saved value it stays an
        /// empty rectangle.
        /// </summary>
        private bool m_hasLastPosition = false;
        private Rectangle m_lastPosition;

        private bool m_wasMinimized = false;
        private bool m_wasMaximized = false;

        public Exporter DefaultExporter
        {
            get { return m_defaultExporter; }
            set { m_defaultExporter = value; }
        }

        public String FMODExecutable
        {
            get { return m_FMODExecutable;  }
            set { m_FMODExecutable = value; }
        }

        public string WwiseExecutable
        {
            get { return m_WwiseExecutable;  }
            set { m_WwiseExecutable = value; }
        }

        public string ADX2Executable
        {
            get { return m_ADX2Executable;  }
            set { m_ADX2Executable = value; }
        }

        public string GameMakerExecutable
        {
            get { return m_GameMakerExcutable;  }
            set { m_GameMakerExcutable = value; }
        }

        public string SampleEditor
        {
            get { return m_sampleEditor;  }
            set { m_sampleEditor = value; }
        }

        public String DefaultSoundFolder
        {
            get { return m_defaultSoundFolder; }
            set { m_defaultSoundFolder = value; }
        }

        public String DefaultAudioFilesFolder
        {
            get { return m_defaultAudioFilesFolder; }
            set { m_defaultAudioFilesFolder = value; }
        }

        public uint NumVariations
        {
            get { return m_numVariations; }
            set { m_numVariations = value; }
        }

        public bool VariationsForGameExportOnly
        {
            get { return m_bVariationForGameExportOnly; }
            set { m_bVariationForGameExportOnly = value; }
        }

        public bool AnimationEnabled
        {
            get { return m_bAnimationEnabled; }
            set { m_bAnimationEnabled = value; }
        }

        public bool HasLastPosition
        {
            get { return m_hasLastPosition; }
            set { m_hasLastPosition = value; }
        }

        public Rectangle LastPosition
        {
            get { return m_lastPosition; }
            set { m_lastPosition = value; }
        }
   
        public bool WasMinimized
        {
            get { return m_wasMinimized; }
            set { m_wasMinimized = value; }
        }

        public bool WasMaximized
        {
            get { return m_wasMaximized;  }
            set { m_wasMaximized = value; }
        }

        /// <summary>
        /// Both paths are relative to HKEY_CURRENT_USER, and the Paths subkey of the settings key
        /// holds most preferences.
        /// </summary>
        private string m_settingsKey = "SOFTWARE\\Cylerel\\DSP Retro\\Settings";
        private string m_lastSessionKey = "SOFTWARE\\Cylerel\\DSP Retro\\LastSession";

        private String m_licenseKey = "";

        public String LicenseKey
        {
            get { return m_licenseKey; }
            set { m_licenseKey = value; }
        }

        private String m_skinName = "";

        public String SkinName
        {
            get { return m_skinName; }
            set { m_skinName = value; }
        }

        public Settings()
        {
            ADX2Executable = "";

            // FMOD Studio is looked for at one fixed path; if it is absent, FMODExecutable keeps
            // its empty default.
            string fmodExecutablePath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\FMOD SoundSystem\\FMOD Studio\\fmod studio.exe";
            if (File.Exists(fmodExecutablePath))
            {
                FMODExecutable = fmodExecutablePath;
            }
            
            string wwiseRoot = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\Audiokinetic";
            // The Wwise install is chosen by the most recent folder creation time, not by the
            // version in the folder name, so a reinstalled older version can win over a newer one.
            if (Directory.Exists(wwiseRoot))
            {
                string[] wwiseVersions = Directory.GetDirectories(wwiseRoot);

                DateTime latestTime = DateTime.MinValue;
                string wwiseExecDir = "";
                
                foreach(string wwiseVersion in wwiseVersions)
                {
                    DirectoryInfo wwiseDirInfo = new DirectoryInfo(wwiseVersion);
                    // The strict comparison means that, among folders created at the same time,
                    // the first one listed is kept.
                    if(wwiseDirInfo.CreationTime > latestTime)
                    {
                        latestTime = wwiseDirInfo.CreationTime;
                        wwiseExecDir = wwiseVersion;
                    }
                }
                string wwiseExecX64 = wwiseExecDir + "\\Authoring\\x64\\release\\bin\\Wwise.exe";
                string wwiseExecX32 = wwiseExecDir + "\\Authoring\\win32\\release\\bin\\Wwise.exe";
				// The 64-bit authoring executable is preferred; if neither build exists,
				// WwiseExecutable stays empty.
				if(File.Exists(wwiseExecX64))
				{
                    WwiseExecutable = wwiseExecX64;
				}
				else if (File.Exists(wwiseExecX32))
				{
					WwiseExecutable = wwiseExecX32;
				}
            }

            SampleEditor = "";

            // Personal is the user's Documents folder, used as the start folder for both sound and
            // audio files.
            DefaultSoundFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            DefaultAudioFilesFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            
            DefaultExporter = Exporter.ADX2;
            NumVariations = 5;
            VariationsForGameExportOnly = true;

            m_hasLastPosition = false;
            m_wasMinimized = false;
            m_wasMaximized = false;

            m_licenseKey = "";

            m_skinName = "";
        }

        /// <summary>
        /// CreateSubKey opens the key or creates it, so the first Write also builds the registry
        /// layout that Read looks for.
        /// </summary>
        public void Write()
        {
            // Settings key
            RegistryKey settingsKey = Registry.CurrentUser.CreateSubKey(m_settingsKey);
            if (settingsKey != null)
            {
                // License key
                settingsKey.SetValue("LicenseKey", m_licenseKey);

                // Paths key
                RegistryKey pathsKey = settingsKey.CreateSubKey("Paths");

                // The exporter is written as its member name, for example "Wwise", which is the
                // form Enum.Parse expects on Read.
                pathsKey.SetValue("DefaultExporter", m_defaultExporter.ToString());
                pathsKey.SetValue("DefaultAudioFilesFolder", m_defaultAudioFilesFolder);
                pathsKey.SetValue("DefaultSoundFolder", m_defaultSoundFolder);

                pathsKey.SetValue("WwiseExecutable", m_WwiseExecutable);
                pathsKey.SetValue("FMODExecutable", m_FMODExecutable);
                pathsKey.SetValue("ADX2Executable", m_ADX2Executable);
                pathsKey.SetValue("GameMakerExecutable", m_GameMakerExcutable);
                
                pathsKey.SetValue("SampleEditor", m_sampleEditor);

                // Convert.ToUInt32 on Read accepts this value whether the registry holds it as
                // text or as a number.
                pathsKey.SetValue("NumVariations", m_numVariations);
                // Booleans are written as "True" or "False", the strings Convert.ToBoolean parses
                // back in Read.
                pathsKey.SetValue("VariationsForGameExportOnly", m_bVariationForGameExportOnly.ToString());
                pathsKey.SetValue("AnimationEnabled", m_bAnimationEnabled.ToString());

                // Default skin
                pathsKey.SetValue("SkinName", m_skinName);

                // Close the keys
                pathsKey.Close();
                settingsKey.Close();
            }

            // Last session key
            RegistryKey lastSessionKey = Registry.CurrentUser.CreateSubKey(m_lastSessionKey);
            if (lastSessionKey != null)
            {
                RectangleConverter rectangleConvertor = new RectangleConverter();
                // With the invariant culture the rectangle becomes four integers in X, Y, Width,
                // Height order, for example "10, 20, 300, 400".
                lastSessionKey.SetValue("LastPosition", rectangleConvertor.ConvertToString(null, CultureInfo.InvariantCulture, m_lastPosition));
                lastSessionKey.SetValue("WasMinimized", m_wasMinimized.ToString());
                lastSessionKey.SetValue("WasMaximized", m_wasMaximized.ToString());

                lastSessionKey.Close();
            }
        }

        /// <summary>
        /// Any value or key missing from the registry leaves the current field unchanged, so
        /// constructor defaults survive a first run.
        /// </summary>
        public void Read()
        {
            // Settings key
            RegistryKey settingsKey = Registry.CurrentUser.OpenSubKey(m_settingsKey);
            if (settingsKey != null)
            {
                // License key
                m_licenseKey = (string) settingsKey.GetValue("LicenseKey", "");

                // Paths key
                RegistryKey pathsKey = settingsKey.OpenSubKey("Paths");
                if (pathsKey != null)
                {
                    // The stored name must match an Exporter member exactly, or Enum.Parse throws
                    // and the rest of Read does not run.
                    m_defaultExporter = (Exporter) (Exporter.Parse(typeof(Exporter), (string) pathsKey.GetValue("DefaultExporter", m_defaultExporter.ToString())));
                    m_defaultAudioFilesFolder = (String) pathsKey.GetValue("DefaultAudioFilesFolder", m_defaultAudioFilesFolder);
                    m_defaultSoundFolder = (String) pathsKey.GetValue("DefaultSoundFolder", m_defaultSoundFolder);

                    m_WwiseExecutable = (String) pathsKey.GetValue("WwiseExecutable", m_WwiseExecutable);
                    m_FMODExecutable = (String)pathsKey.GetValue("FMODExecutable", m_FMODExecutable);
                    m_ADX2Executable = (String)pathsKey.GetValue("ADX2Executable", m_ADX2Executable);
                    m_GameMakerExcutable = (String)pathsKey.GetValue("GameMakerExecutable", m_GameMakerExcutable);

                    m_sampleEditor = (String)pathsKey.GetValue("SampleEditor", m_sampleEditor);

                    m_numVariations = Convert.ToUInt32(pathsKey.GetValue("NumVariations", m_numVariations));
                    // These two fall back to true, not to the current field value, when the
                    // registry value is missing.
                    m_bVariationForGameExportOnly = Convert.ToBoolean(pathsKey.GetValue("VariationsForGameExportOnly", true));
                    m_bAnimationEnabled = Convert.ToBoolean(pathsKey.GetValue("AnimationEnabled", true));

                    // Default skin
                    m_skinName = (string) pathsKey.GetValue("SkinName", m_skinName);

                    pathsKey.Close();
                }

                settingsKey.Close();
            }

            // Last session key
            RegistryKey lastSessionKey = Registry.CurrentUser.OpenSubKey(m_lastSessionKey);
            if (lastSessionKey != null)
            {
                // The default "False" strings keep Convert.ToBoolean working when the values were
                // never written.
                m_wasMinimized = Convert.ToBoolean(lastSessionKey.GetValue("WasMinimized", "False"));
                m_wasMaximized = Convert.ToBoolean(lastSessionKey.GetValue("WasMaximized", "False"));

                // Windows Form  Rectangle parsing:
                // 1) All chars except struct initializer characters (i.e. {,Width=100,Height=200},X=10, Y=20"""") are replaced by a comma.
                // 2) Ignored numeric values are removed to avoid FormatException
                if (lastSessionKey.GetValue("LastPosition") != null)
                {
                    RectangleConverter rectangleConverter = new RectangleConverter();

                    string lastPositionString = (string)lastSessionKey.GetValue("LastPosition");
                    char[] includedList = { '-', '+', '1', '2', '3', '4', '5', '6', '7', '8', '9', '0' };

                    // Each replacement swaps one character for one comma, so the length never
                    // changes and i stays in range. For example, "10; 20; 300; 400" becomes "10,
                    // 20, 300, 400", while signs, digits and whitespace are kept.
                    for (int i = 0; i < lastPositionString.Length; i++)
                    {
                        char c = lastPositionString[i];
                        if (!char.IsWhiteSpace(c) && !includedList.Contains(c))
                        {
                            lastPositionString = lastPositionString.Remove(i, 1).Insert(i, ",");
                        }
                    }

                    // The converter expects four integer parts; the flag is set only after this
                    // parse succeeds.
                    m_lastPosition = (Rectangle) rectangleConverter.ConvertFromString(null, System.Globalization.CultureInfo.InvariantCulture, lastPositionString);
                    m_hasLastPosition = true;
                }
                else
                {
                    // A last-session key with no LastPosition clears the flag, but if the key
                    // itself is missing the flag keeps its earlier value.
                    m_hasLastPosition = false;
                }

                lastSessionKey.Close();
            }
        }
    }
}
