/*
 * Holds the interface's user-facing texts as shared fields: message box texts and captions, file
 * dialog titles, filters and default extensions, the item lists of the exporter selectors, and
 * licensing failure messages. Some texts are fragments that only make sense once joined with each
 * other or with a file name or version. The arrays fix the index order that selectors rely on.
 */
using System.Windows.Forms;

namespace Retro.GUI
{
    /// <summary>
    /// Interface and message texts. They are static readonly rather than const, so callers read the
    /// value at run time and do not have it copied in when they compile.
    /// </summary>
    public static class RetroStrings
    {
        /// <summary>
        /// A caption with no paired text. The Text and Caption fields further down come as matched
        /// pairs instead.
        /// </summary>
        public static readonly string PopUpWindowTitle_Error = "Error";
        
        /// <summary>
        /// Text and caption belong to the same message box: the caption is the window title and the
        /// text is its body.
        /// </summary>
        public static readonly string SingleInstanceErrorText = "You can only run one instance of DSP Retro at a time.";
        public static readonly string SingleInstanceErrorCaption = "Cannot start the program";

        /// <summary>
        /// Another text and caption pair, this one for an add-ons folder that is absent.
        /// </summary>
        public static readonly string AddOnsFolderNotExistsText = "AddOns folder does not exist";
        public static readonly string AddOnsFolderNotExistsCaption = "AddOnsFolder";

        /// <summary>
        /// The three parts are meant to be joined in order. Part 1 starts in lower case, so
        /// something is expected before it. Parts 2 and 3 open with line breaks, and part 3 ends
        /// with ": " so a version can follow.
        /// </summary>
        public static readonly string DLC_Version_DiffMessage_1 = "can not be used in the current application version.";
        /// <summary>
        /// Joined after an item name, the three read as four lines: the name with part 1, the
        /// update request, a blank line, and "Current application version: " followed by the
        /// version.
        /// </summary>
        public static readonly string DLC_Version_DiffMessage_2 = "\nTo use this, please update to the newest version.";
        public static readonly string DLC_Version_DiffMessage_3 = "\n\nCurrent application version: ";
        
        /// <summary>
        /// The question and title of the exit confirmation box.
        /// </summary>
        public static readonly string ConfirmExitText = "Do you really want to exit DSP Retro?";
        public static readonly string ConfirmExitCaption = "Confirm exit";

        //ファイルのフィルター
        public static readonly string OpenFileDialogFilter_EXE = "Executables|*.exe|All files|*.*";

        //フォルダブラウザダイアログのタイトル
        public static readonly string BrowseSoundFloderDesc = "Select the default sound patch folder.";
        /// <summary>
        /// A folder browser description of the same kind as the one above, suited to the desc
        /// parameter of ShowFolderBrowerDialog.
        /// </summary>
        public static readonly string BrowseAudioFileFolderDesc = "Select the default audio file folder.";

        //オープンファイルダイアログのタイトル
        public static readonly string OpenFileDialogTitle_Editor = "Select a sound editor";
        /// <summary>
        /// Four tool-path titles, one for each exporter that has its own block of strings further
        /// down.
        /// </summary>
        public static readonly string OpenFileDialogTitle_ADX2 = "Select the path to the AtomCraft tool";
        public static readonly string OpenFileDialogTitle_FMOD = "Select the path to the FMOD Studio tool";
        public static readonly string OpenFileDialogTitle_Wwise = "Select the path to the Wwise authoring tool";
        public static readonly string OpenFileDialogTitle_GameMaker = "Select the path to the GameMaker tool";

        //エクスポート設定画面のタイトル
        public static readonly string SettingScreenTitle = "Settings";
        /// <summary>
        /// Button labels for the settings screen.
        /// </summary>
        public static readonly string SettingScreenOK = "OK";
        public static readonly string SettingScreenCancel = "Cancel";
        /// <summary>
        /// Three page names: index 0 is Folders, 1 is Exporter and 2 is Options, so each page is
        /// found by its position.
        /// </summary>
        public static readonly string[] SettingScreenPageNames = { "Folders", "Exporter", "Options" };

        //オーディオファイルを保存するときのタイトル
        public static readonly string SaveAudioTitle = "Save your audio file";
        /// <summary>
        /// Filter strings alternate label and pattern, separated by '|', so the number of parts
        /// must stay even. FilterIndex counts pairs from 1: here 1 is AIFF, 5 is WAVE and 6 is RAW.
        /// </summary>
        public static readonly string SaveAudioFilter = "AIFF File (*.aif)|*.aif|FLAC File (*.flac)|*.flac|MP3 File (*.mp3)|*.mp3|OGG/Vorbis File (*.ogg)|*.ogg|WAVE File (*.wav)|*.wav|RAW File (*.raw)|*.raw";

        //セーブ・ロードの際に使用する文字列
        //セーブ
        public static readonly string SavePath_Title = "Save your DSP Retro file";
        /// <summary>
        /// Two label and pattern pairs. FilterIndex 1 lists only the program's own files, and 2
        /// lists all files.
        /// </summary>
        public static readonly string SavePath_Filter = "DSP Retro files|*.dspRetro|All files|*.*";
        /// <summary>
        /// Given without a leading dot, as SaveFileDialog.DefaultExt expects.
        /// </summary>
        public static readonly string SavePath_DefaultExt = "dspRetro";
        /// <summary>
        /// The error texts come in pairs. _ErrorText1 ends with ": " and _ErrorText2 starts with
        /// ".", so a file name fits between them.
        /// </summary>
        public static readonly string SavePath_ErrorText1 = "Unable to write the file: ";
        /// <summary>
        /// Example: a file named patch.dspRetro gives "Unable to write the file: patch.dspRetro.
        /// Make sure that the file is not read-only, ...".
        /// </summary>
        public static readonly string SavePath_ErrorText2 = ". Make sure that the file is not read-only, and that you have access rights";
        //ロード
        public static readonly string LoadPatch_Title = "Select the DSP Retro file to load";
        /// <summary>
        /// Identical to SavePath_Filter, so files written through the save dialog appear under the
        /// first entry of the load filter.
        /// </summary>
        public static readonly string LoadPatch_Filter = "DSP Retro files|*.dspRetro|All files|*.*";
        /// <summary>
        /// Uses the same dot-less form as SavePath_DefaultExt.
        /// </summary>
        public static readonly string LoadPatch_DefaultExt = "dspRetro";
        /// <summary>
        /// Joined with LoadPatch_ErrorText2 the same way as the save error texts, with the file
        /// name in between.
        /// </summary>
        public static readonly string LoadPatch_ErrorText1 = "Error while reading the XML file: ";
        public static readonly string LoadPatch_ErrorText2 = ". If you edited it, please make sure it is a valid XML file.";


        /*ToolBox*/
        //ツール共通
        public static readonly string ExportTool_Error_Unselected = "You have to select a sound editor in the Settings screen.";
        /// <summary>
        /// Shared by all exporter tools: the first text covers no editor chosen, this one a chosen
        /// path that cannot be found, and the next a program that cannot be started.
        /// </summary>
        public static readonly string ExportTool_Error_NotFind    = "Could not find the sound editor specified.";
        public static readonly string ExportTool_Error_NotRuning  = "Could not run the sample editor.";


        //ADX2
        public static readonly string ADX2Export_OFD_DefaulExt = "atmcproject";
        /// <summary>
        /// Two pairs, so FilterIndex 1 shows project files and 2 shows all files.
        /// </summary>
        public static readonly string ADX2Export_OFD_Filter    = "ADX2 Projects|*.atmcproject|All files|*.*";
        public static readonly string ADX2Export_OFD_Title     = "Select your ADX2 project";
        public static readonly string ADX2Export_NotADX2Proj   = "This is not an ADX2 project!";

        /// <summary>
        /// When an array like this feeds a selector through ReplaceRetroListBox, the selected index
        /// is a position in it. Reordering the entries changes which entry an index refers to.
        /// </summary>
        public static readonly string[] ADX2Export_ObjCreatedItems = new string[]{"Materials only", "One cue per sound", "One cue for all sounds"};
        /// <summary>
        /// Seven entries, indices 0 to 6, since the trailing comma adds no element. In
        /// ReplaceRetroListBox, a designer ListBox whose selected text is "Shuffle" becomes index
        /// 2, because List.IndexOf compares the text exactly and case-sensitively.
        /// </summary>
        public static readonly string[] ADX2Export_CueType         = new string[]{"Polyphonic",
                                                                                  "Sequential",
                                                                                  "Shuffle",
                                                                                  "Random",
                                                                                  "RandomNoRepeat",
                                                                                  "Switch",
                                                                                  "CombSequential",
        };
        /// <summary>
        /// Four entries, indices 0 to 3, with Normal at 0.
        /// </summary>
        public static readonly string[] ADX2Export_VoiceBehaviour  = new string[]{ "Normal",
                                                                                  "VoiceStop",
                                                                                  "VoiceVirtual",
                                                                                  "VoiceVirtualRetrigger",
        };

        //Wwise
        public static readonly string WwiseExport_OFD_DefaultExt = "wproj";
        public static readonly string WwiseExport_OFD_Filter     = "Wwise Projects|*.wproj|All files|*.*";
        public static readonly string WwiseExport_OFD_Title      = "Select your Wwise project";
        /// <summary>
        /// Seven entries with None at index 0. When ReplaceRetroListBox falls back to index 0 for a
        /// ListBox with no selected item, the selector shows None.
        /// </summary>
        public static readonly string[] WwiseExport_ContainerType = new string[]{ "None",
                                                                                  "Folder",
                                                                                  "ActorMixer",
                                                                                  "RandomContainer",
                                                                                  "SequenceContainer",
                                                                                  "SwitchContainer",
                                                                                  "BlendContainer"
        };
        /// <summary>
        /// Matches the not-a-project texts of the other tool blocks, each naming its own project
        /// type.
        /// </summary>
        public static readonly string WwiseExport_NotWwiseProj = "This is not a Wwise project!";

        //FMOD
        public static readonly string FMODExport_OFD_Title      = "Select your FMOD Studio project";
        /// <summary>
        /// The same trio of title, filter and extension as the other tool blocks. Its filter has
        /// two pairs.
        /// </summary>
        public static readonly string FMODExport_OFD_Filter     = "FMOD Studio Projects|*.fspro|All files|*.*";
        public static readonly string FMODExport_OFD_DefaultExt = "fspro";
        public static readonly string FMODExport_NotFMODProj    = "This is not a FMOD Studio project!";

        /// <summary>
        /// Four modes, indices 0 to 3, with No Event at 0.
        /// </summary>
        public static readonly string[] FMODExport_ExportMode = new string[]{"No Event",
                                                                             "Event Sounds",
                                                                             "Multi Sound",
                                                                             "Scatterer Sound",
        };

        /// <summary>
        /// Off sits at index 0 and On at index 1, so the selected index reads directly as 0 for off
        /// and 1 for on.
        /// </summary>
        public static readonly string[] FMODExport_Looping = new string[]{ "Off",
                                                                           "On",
        };

        /// <summary>
        /// Six colour names, from Blue at index 0 to Yellow at index 5.
        /// </summary>
        public static readonly string[] FMODExport_ClipColor = new string[]{"Blue",
                                                                             "Cyan",
                                                                             "Green",
                                                                             "Magenta",
                                                                             "Red",
                                                                             "Yellow",
        };

        //GameMaker
        public static readonly string GameMakerExport_OFD_Title      = "Select your GameMaker project";
        /// <summary>
        /// A project filter with two pairs, like those of the other tool blocks.
        /// </summary>
        public static readonly string GameMakerExport_OFD_Filter     = "GameMaker Projects|*.yyp|All files|*.*";
        public static readonly string GameMakerExport_OFD_DefaultExt = "yyp";
        public static readonly string GameMakerExport_NotGameMakerProj = "This is not a GameMaker project!";

        //Licensing関係
        public static readonly string LicenseControl_ErrorCaption = "Confirm license";
        /// <summary>
        /// Caption and message for an empty key entry. The Licensing texts below each describe a
        /// different validation failure.
        /// </summary>
        public static readonly string LicenseControl_ErrorMessage = "Please enter a license key.";
        /// <summary>
        /// A key in the wrong format asks the user to enter it again. The product id and version
        /// texts that follow cover keys that are well formed but meant for another product or
        /// version.
        /// </summary>
        public static readonly string Licensing_Incorrect_ErrorMessage = "Licensing validation has failed - The license key is not of the correct format. Please try entering the key again.";
        public static readonly string Licensing_NoLicenseAvailable = "Licensing validation has failed - no license key was available.";
        public static readonly string Licensing_DllTempered = "Licensing validation has failed - the cylerel licensing DLL has been tampered with.";
        public static readonly string Licensing_IncorrectProductId = "Licensing validation has failed - The license key is not valid for DSP Retro. Please check that you are entering the license key for the correct Cylerel product";
        public static readonly string Licensing_IncorrectProductVersion = "Licensing validation has failed - The license key is not valid for this version of DSP Retro.";
        /// <summary>
        /// Covers a connection that failed. Licensing_KillSwitch covers a server that was reached
        /// but did not validate the key.
        /// </summary>
        public static readonly string Licensing_CouldNotConnect = "Licensing validation has failed - Could not connect to the license server. Please make sure your are connected to the Internet.";
        public static readonly string Licensing_KillSwitch = "Licensing validation has failed - The license server could not validate your license key. This may be due to server maintenance. Please try again and contact licensing@vendor.example if the problem persists.";

    }
}
