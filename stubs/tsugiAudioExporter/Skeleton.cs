// SKELETON: compile-only placeholder (issue "Audio file writer and middleware exporter stand-in").
using System;
using System.Collections.Generic;

namespace tsugiAudioExporter
{
    public delegate bool AudioFileProgress(uint percent, string taskDescriptor);

    public class AudioFile
    {
        public enum BitDepthType { Signed16 }
        public uint Frames;
        public float[] Data;
        public BitDepthType BitDepth;
        public int Channels;
        public uint SampleRate;
    }

    public static class AudioUtils
    {
        public static void PutAudioData(string path, AudioFile file, AudioFileProgress progress, out bool isClipOverflow) { isClipOverflow = false; }
    }

    public class Options
    {
        public string EditorPath { get; set; }
        public string ExportPath { get; set; }
        public bool RunEditorAfterExport { get; set; }
    }

    public class ADX2Options : Options
    {
        public enum CueType { A }
        public enum CueOrganization { A }
        public enum VoiceBehaviour { A }
        public string CueSheetName { get; set; }
        public CueOrganization Organization { get; set; }
        public CueType TypeOfCue { get; set; }
        public VoiceBehaviour CueVoiceBehaviour { get; set; }
        public float CueVolume { get; set; }
        public short CuePitch { get; set; }
        public float CueVolumeRandomRange { get; set; }
        public short CuePitchRandomRange { get; set; }
    }

    public class FMODStudioOptions : Options
    {
        public enum Mode { A }
        public enum ClipColor { A }
        public class SingleSound { public bool Looping { get; set; } public float Volume { get; set; } public float Pitch { get; set; } }
        public SingleSound SettingsSingleSound { get; set; } = new SingleSound();
        public string EventName { get; set; }
        public Mode GenerationMode { get; set; }
        public ClipColor EventClipColor { get; set; }
        public string BankName { get; set; }
        public string EventFolderName { get; set; }
        public string AudioFolderName { get; set; }
    }

    public class WWiseOptions : Options
    {
        public enum ContainerType { A }
        public double DefaultVoiceVolume { get; set; }
        public int DefaultVoicePitch { get; set; }
        public short DefaultVoiceLPF { get; set; }
        public ContainerType TypeOfContainer { get; set; }
        public string NewWorkUnitName { get; set; }
        public string ContainerName { get; set; }
    }

    public class GameMakerOptions : Options
    {
        public enum CompressionMode { Uncompressed_notstreamed, Uncompressed_onload_notstreamed, Compressed_notstreamed, Compressed_streamed }
        public enum PositioningTypes { A }
        public static uint[] SupportedBitDepths = { 16 };
        public static uint[] SupportedBitRates = { 128 };
        public static uint[] SupportedSampleRates = { 44100 };
        public uint BitRate { get; set; }
        public uint BitDepth { get; set; }
        public uint SampleRate { get; set; }
        public PositioningTypes PositionType { get; set; }
        public CompressionMode Compression { get; set; }
    }

    public static class ADX2Utils { public static bool IsValidProject(string f) { return false; } }
    public static class WwiseUtils { public static bool IsValidProject(string f) { return false; } }
    public static class GameMakerUtils { public static bool IsValidProject(string f) { return false; } }
    public static class FMODStudioUtils
    {
        public static bool IsValidProject(string f) { return false; }
        public static SortedDictionary<string, Guid> GetAudioFolders(string f) { return new SortedDictionary<string, Guid>(); }
        public static SortedDictionary<string, Guid> GetBanks(string f) { return new SortedDictionary<string, Guid>(); }
        public static SortedDictionary<string, Guid> GetEventFolders(string f) { return new SortedDictionary<string, Guid>(); }
    }

    public static class AudioExporter
    {
        public static bool Export(string[] files, Options options, out string error) { error = "not implemented"; return false; }
    }
}
