/*
 * Builds a lookup of tooltip titles and texts for main-screen buttons from attributed string
 * fields. Each private instance field tagged with RetroTipsAttribute gives its value as the tip
 * text, and the attribute gives the button key, the title and the screen kind. The constructor
 * reads these fields by reflection into a dictionary, and GetMainScreenTips then answers lookups
 * by button name. Adding a tip only means adding another tagged field.
 */
using System;
using System.Collections.Generic;
using Retro.Data.CustomAttribute;
using Retro.Helper;
using System.Reflection;

namespace Retro.GUI
{
    public class RetroTipsStrings
    {
        /// <summary>
        /// Filled once by the constructor and not changed afterwards.
        /// </summary>
        Dictionary<string, TipsData> m_mainscreenTipDictionary = null;

        #region Tips of the main screen
        /// <summary>
        /// Field names are never read; only the attribute and the string value matter.
        /// </summary>
        [RetroTips("All", "All", RetroHelper.ScreenKind.MainScreen)]
        String m_AllForMainScreen = "\n Sets full random range to all parameters. ";

        [RetroTips("Auto", "Auto", RetroHelper.ScreenKind.MainScreen)]
        String m_AutoForMainScreen = "\n Plays the sound each time a parameter is changed. ";

        [RetroTips("Random", "Random", RetroHelper.ScreenKind.MainScreen)]
        String m_RandomForMainScreen = "\n Randomizes the parameters (inside their random range) before playing. ";

        [RetroTips("Play", "Play", RetroHelper.ScreenKind.MainScreen)]
        String m_PlayForMainScren = "\n Plays the sound. \n + Ctrl key: Stops the sound. ";

        [RetroTips("ButtonDown", "ButtonDown", RetroHelper.ScreenKind.MainScreen)]
        String m_ButtonDownForMainScreen = "\n Selects the category below the current one. \n + Shift key: shrinks the random range of the selected parameter. \n + Ctrl key: if more than 5 catgories, can scroll down. ";

        [RetroTips("ButtonLeft", "ButtonLeft", RetroHelper.ScreenKind.MainScreen)]
        String m_ButtonLeftForMainScreen = "\n Selects the sound at the left of the current one. \n + Shift key: decreases the value of the selected parameter. ";

        [RetroTips("ButtonRight", "ButtonRight", RetroHelper.ScreenKind.MainScreen)]
        String m_ButtonRightForMainScreen = "\n Selects the sound at the right of the current one. \n + Shift key: increases the value of the selected parameter. ";

        [RetroTips("ButtonUp", "ButtonUp", RetroHelper.ScreenKind.MainScreen)]
        String m_ButtonUpForMainScreen = "\n Selects the category above the current one. \n + Shift key: extends the random range of the selected parameter. \n + Ctrl key: if more than 5 catgories, can scroll up. ";
        
        [RetroTips("Help", "Help", RetroHelper.ScreenKind.MainScreen)]
        String m_HelpForMainScreen = "\n Opens the DSP Retro documentation. ";

        [RetroTips("LoadPatch", "Load Patch", RetroHelper.ScreenKind.MainScreen)]
        String m_LoadingPatchForMainScreen = "\n Loads a patch (.dspRetro file). ";

        [RetroTips("SaveAudio", "Save Audio", RetroHelper.ScreenKind.MainScreen)]
        String m_SaveAudioForMainScreen = "\n Writes the audio file. ";

        [RetroTips("SaveGame", "Export", RetroHelper.ScreenKind.MainScreen)]
        String m_ExportGameToolForMainScreen = "\n Exports to game audio middleware. ";

        [RetroTips("SavePatch", "Save Patch", RetroHelper.ScreenKind.MainScreen)]
        String m_SavePatchForMainScreen = "\n Saves the patch (.dspRetro file). ";

        [RetroTips("SaveSoft", "Launch Editor", RetroHelper.ScreenKind.MainScreen)]
        String m_exportEditorForMainScreen = "\n Opens the sound in an external editor ";

        [RetroTips("Setting", "Settings", RetroHelper.ScreenKind.MainScreen)]
        String m_settingForMainScreen = "\n Displays the Settings screen. ";
        #endregion

        #region Constructor
        /// <summary>
        /// Field initializers run before this body, so the tagged strings already hold their text
        /// when reflection reads them.
        /// </summary>
        public RetroTipsStrings()
        {
            InitializeTipsDictionaries();
        }
        #endregion

        #region Public interface
        public TipsData GetMainScreenTips(string buttonName)
        {
            // Lookup is case-sensitive, using the default string comparer.
            if (m_mainscreenTipDictionary.ContainsKey(buttonName))
            {
                return m_mainscreenTipDictionary[buttonName];
            }

            // Unknown names give null and not an exception, so callers must check for null.
            return null;
        }

        #endregion

        #region Private method
        private void InitializeTipsDictionaries()
        {
            m_mainscreenTipDictionary = new Dictionary<string, TipsData>();

            // Also returns the dictionary field, which has no attribute and is skipped.
            FieldInfo[] fields = typeof(RetroTipsStrings).GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
            foreach(FieldInfo info in fields)
            {         
                // false means only attributes declared directly on the field count.
                object[] attribute = info.GetCustomAttributes(typeof(RetroTipsAttribute), false);            
                foreach(var attr in attribute)
                {
                    RetroTipsAttribute customeAttribute = attr as RetroTipsAttribute;
                    if (customeAttribute != null)
                    {
                        // Tips for other screen kinds are read but left out of this dictionary.
                        if (customeAttribute.Screen == RetroHelper.ScreenKind.MainScreen)
                        {
                            // Dictionary.Add throws ArgumentException if two fields share a button
                            // name, which fails construction; a tagged field left null throws when
                            // ToString is called.
                            m_mainscreenTipDictionary.Add(customeAttribute.ButtonName, new TipsData(customeAttribute.Title, info.GetValue(this).ToString()));
                        }
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Read-only pair of a tip title and its body text.
    /// </summary>
    public class TipsData
    {
        private string m_title;    
        private string m_text;

        public string Title
        {
            get
            {
                return m_title;
            }
        }

        public string Text
        {
            get
            {
                return m_text;
            }
        }

        public TipsData(string title, string Text)
        {
            m_title = title;
            m_text = Text;
        }
    }
}
