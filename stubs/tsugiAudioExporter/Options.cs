// Stand-in for the maker's audio exporter library (tsugiAudioExporter), which is not in the
// repository and can't be had: the export options that the exporter panels fill in. Each enum
// that a panel shows as a list runs from 0 in the order of that list (RetroStrings), because the
// panels cast list indexes to it.
using System;

namespace tsugiAudioExporter
{
    public class Options
    {
        /// <summary>The tool's editor, started on the project after export.</summary>
        public string EditorPath { get; set; }
        /// <summary>The tool's project file.</summary>
        public string ExportPath { get; set; }
        public bool RunEditorAfterExport { get; set; }
    }

    public class ADX2Options : Options
    {
        public enum CueOrganization { MaterialsOnly, OneCuePerSound, OneCueForAllSounds }
        public enum CueType { Polyphonic, Sequential, Shuffle, Random, RandomNoRepeat, Switch, CombSequential }
        public enum VoiceBehaviour { Normal, VoiceStop, VoiceVirtual, VoiceVirtualRetrigger }

        public string CueSheetName { get; set; } = "CueSheet_0";
        public CueOrganization Organization { get; set; }
        public CueType TypeOfCue { get; set; }
        public VoiceBehaviour CueVoiceBehaviour { get; set; }
        /// <summary>0..1</summary>
        public float CueVolume { get; set; } = 1f;
        /// <summary>Cents.</summary>
        public short CuePitch { get; set; }
        public float CueVolumeRandomRange { get; set; }
        public short CuePitchRandomRange { get; set; }
    }

    public class FMODStudioOptions : Options
    {
        /// <summary>No event, one event per sound, or one event holding every sound.</summary>
        public enum Mode { NoEvent, EventSounds, MultiSound, ScattererSound }
        public enum ClipColor { Blue, Cyan, Green, Magenta, Red, Yellow }

        /// <summary>The settings of each event's sound.</summary>
        public class SingleSound
        {
            public bool Looping { get; set; }
            /// <summary>dB</summary>
            public float Volume { get; set; }
            /// <summary>Semitones.</summary>
            public float Pitch { get; set; }
        }

        public SingleSound SettingsSingleSound { get; set; } = new SingleSound();
        /// <summary>The name of the one event of MultiSound and ScattererSound.</summary>
        public string EventName { get; set; } = "New Event";
        public Mode GenerationMode { get; set; } = Mode.EventSounds;
        public ClipColor EventClipColor { get; set; }
        /// <summary>Keys of FMODStudioUtils.GetBanks, GetEventFolders and GetAudioFolders.</summary>
        public string BankName { get; set; }
        public string EventFolderName { get; set; }
        public string AudioFolderName { get; set; }
    }

    public class WWiseOptions : Options
    {
        public enum ContainerType { None, Folder, ActorMixer, RandomContainer, SequenceContainer, SwitchContainer, BlendContainer }

        /// <summary>dB</summary>
        public double DefaultVoiceVolume { get; set; }
        /// <summary>Cents.</summary>
        public int DefaultVoicePitch { get; set; }
        /// <summary>0..100</summary>
        public short DefaultVoiceLPF { get; set; }
        public ContainerType TypeOfContainer { get; set; } = ContainerType.RandomContainer;
        public string NewWorkUnitName { get; set; }
        public string ContainerName { get; set; }
    }

    public class GameMakerOptions : Options
    {
        /// <summary>In the order of GameMaker's numbers for them.</summary>
        public enum CompressionMode { Uncompressed_notstreamed, Compressed_notstreamed, Uncompressed_onload_notstreamed, Compressed_streamed }
        /// <summary>Shown by name in the panel's Type list.</summary>
        public enum PositioningTypes { Mono, Stereo, ThreeD }

        public static uint[] SupportedBitDepths = { 8, 16 };
        /// <summary>kbps</summary>
        public static uint[] SupportedBitRates = { 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160, 192, 224, 256, 320, 512 };
        public static uint[] SupportedSampleRates = { 5512, 11025, 22050, 32000, 44100, 48000 };

        public uint BitRate { get; set; } = 128;
        public uint BitDepth { get; set; } = 16;
        public uint SampleRate { get; set; } = 44100;
        public PositioningTypes PositionType { get; set; } = PositioningTypes.Stereo;
        public CompressionMode Compression { get; set; }
    }
}
