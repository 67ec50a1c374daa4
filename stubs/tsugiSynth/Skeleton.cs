// SKELETON: compile-only placeholder, replaced by the synth engine stand-in (issue "Synth engine stand-in").
using System;
using System.Collections.Generic;
using System.IO;

namespace tsugiSynth
{
    public class Engine
    {
        public Patch Patch { set { } }
        public float Volume { set { } }
        public bool Rendering { set { } }
        public int SampleRate { get { return 44100; } }
        public void Start() { }
        public void Stop() { }
    }

    public class SynthManager
    {
        public void RegisterSynthesizers() { }
        public Patch LoadPatch(string synthName, Stream data) { return new Patch(); }
    }

    public class MetaParameter
    {
        public enum StepType { OTHERWISE, FLOAT, STRING }
        public string Name { get; set; }
        public StepType DisplayType { get; set; }
        public int Steps { get; set; }
        public float MinStepValue { get; set; }
        public float MaxStepValue { get; set; }
        public string Default { get; set; }
        public List<string> StepStrings { get; set; }
    }

    public class StartVoiceParams
    {
        public Dictionary<string, float> StartParameters = new Dictionary<string, float>();
    }

    public class StopVoiceParams
    {
        public Dictionary<string, float> StopParameters = new Dictionary<string, float>();
    }

    public class Patch
    {
        public delegate void PatchEventHandler(object sender, PatchEventArgs e);
        public class PatchEventArgs : EventArgs { }
        public event PatchEventHandler PatchEvent;
        public List<MetaParameter> MetaParameters = new List<MetaParameter>();
        public List<string> EventNames = new List<string>();
        public static string GetSynthName(Stream data) { return ""; }
        public void ActivateEvent(string name, bool active) { }
        public void StopAllVoices(int id, StopVoiceParams p) { }
        public void KillAllVoices() { }
        public void Close() { }
        public void Init() { }
        public void StartVoice(int id, StartVoiceParams p) { }
        public void SetMetaParameter(string name, int step) { }
        public float[] Render() { return new float[0]; }
    }
}
