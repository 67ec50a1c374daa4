// Stand-in for the maker's synth library (not available): a patch of the one synthesizer here,
// read from this stand-in's own XML format, for example
//   <Patch Synth="Chip">
//     <Event Name="Main"/> <Event Name="Filter"/>
//     <Voice Wave="Square" Pitch="1600" Slide="-120" Decay="200"/>
//     <Meta Name="Pitch" DisplayType="OTHERWISE" Steps="9" Min="800" Max="2400" Default="1600" Drives="Pitch"/>
//   </Patch>
// Voice sets synthesis parameters (Voice.cs lists them); each Meta is a slider driving one of them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace tsugiSynth
{
    /// <summary>
    /// A loaded patch and its voices. The UI thread calls it while the engine's playback thread
    /// pulls from it, so every member that touches the voices or values takes m_lock.
    /// </summary>
    public class Patch
    {
        #region Nested types
        public delegate void PatchEventHandler(object sender, PatchEventArgs e);

        public class PatchEventArgs : EventArgs { }
        #endregion

        #region Fields
        internal const string SynthName = "Chip";

        /// <summary>
        /// Taken for the callers; this synthesizer sends no events.
        /// </summary>
        public event PatchEventHandler PatchEvent;
        public List<MetaParameter> MetaParameters = new List<MetaParameter>();
        public List<string> EventNames = new List<string>();

        private readonly object m_lock = new object();
        private readonly Dictionary<string, float> m_values = Voice.Defaults();
        private readonly Dictionary<string, bool> m_active = new Dictionary<string, bool>();
        private readonly List<Voice> m_voices = new List<Voice>();
        private bool m_open = true;
        #endregion

        /// <summary>
        /// Reads the events, the Voice values and the meta-parameters (set to their defaults).
        /// </summary>
        internal Patch(Stream data)
        {
            XElement root = Read(data);
            foreach (XElement e in root.Elements("Event"))
            {
                EventNames.Add((string)e.Attribute("Name"));
                m_active[EventNames[EventNames.Count - 1]] = false;
            }
            foreach (XAttribute a in root.Element("Voice").Attributes())
            {
                Set(a.Name.LocalName, a.Value);
            }
            foreach (XElement e in root.Elements("Meta"))
            {
                MetaParameter meta = new MetaParameter(e);
                MetaParameters.Add(meta);
                Set(meta.Drives, meta.Default);
            }
        }

        /// <summary>
        /// Reads the synthesizer name from position 0 of data and leaves the stream open.
        /// </summary>
        public static string GetSynthName(Stream data)
        {
            return (string)Read(data).Attribute("Synth");
        }

        private static XElement Read(Stream data)
        {
            data.Position = 0;
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.CloseInput = false;
            using (XmlReader reader = XmlReader.Create(data, settings))
            {
                return XElement.Load(reader);
            }
        }

        /// <summary>
        /// "Main" gates the voices' output (their amplitude envelope), "Filter" switches the
        /// low-pass filter in. Both start inactive.
        /// </summary>
        public void ActivateEvent(string name, bool active)
        {
            lock (m_lock) { m_active[name] = active; }
        }

        public void SetMetaParameter(string name, int step)
        {
            MetaParameter meta = MetaParameters.Find(m => m.Name == name);
            if (meta != null)
            {
                lock (m_lock) { Set(meta.Drives, meta.StepText(step)); }
            }
        }

        private void Set(string name, string text)
        {
            if (!m_values.ContainsKey(name))
            {
                throw new ArgumentException("No synthesis parameter " + name);
            }
            m_values[name] = name == "Wave" ? Voice.WaveIndex(text) : float.Parse(text, CultureInfo.InvariantCulture);
        }

        #region Voices
        /// <summary>
        /// Starts a voice with the current values; does nothing while the patch is closed.
        /// </summary>
        public void StartVoice(int id, StartVoiceParams p)
        {
            float velocity, pitch;
            if (!p.StartParameters.TryGetValue("Velocity", out velocity)) velocity = 1f;
            if (!p.StartParameters.TryGetValue("Pitch", out pitch)) pitch = 0f;
            lock (m_lock)
            {
                if (m_open)
                {
                    m_voices.Add(new Voice(id, m_values, velocity, pitch, Engine.Rate));
                }
            }
        }

        /// <summary>
        /// Lets the voices with this id fade out over their decay time.
        /// </summary>
        public void StopAllVoices(int id, StopVoiceParams p)
        {
            lock (m_lock) { m_voices.ForEach(v => { if (v.Id == id) v.Release(); }); }
        }

        public void KillAllVoices()
        {
            lock (m_lock) { m_voices.Clear(); }
        }

        /// <summary>
        /// Silences the patch until Init. Values and event flags are kept.
        /// </summary>
        public void Close()
        {
            lock (m_lock) { m_voices.Clear(); m_open = false; }
        }

        /// <summary>
        /// Makes the patch ready to start voices. Values and event flags are kept.
        /// </summary>
        public void Init()
        {
            lock (m_lock) { m_open = true; }
        }
        #endregion

        #region Output
        /// <summary>
        /// Runs the started voices offline until their envelopes end (at most Voice.MaxSeconds)
        /// and returns interleaved stereo samples at the engine's rate, at full level.
        /// </summary>
        public float[] Render()
        {
            List<float> data = new List<float>();
            lock (m_lock)
            {
                while (m_voices.Count > 0)
                {
                    float x = NextSample();
                    data.Add(x);
                    data.Add(x);
                }
            }
            return data.ToArray();
        }

        /// <summary>
        /// Fills an interleaved stereo block for the playback thread.
        /// </summary>
        internal void Pull(float[] block)
        {
            lock (m_lock)
            {
                for (int i = 0; i + 1 < block.Length && m_voices.Count > 0; i += 2)
                {
                    block[i] = block[i + 1] = NextSample();
                }
            }
        }

        /// <summary>
        /// Mixes one sample of every voice and drops the voices that have ended.
        /// </summary>
        private float NextSample()
        {
            bool main, filter;
            m_active.TryGetValue("Main", out main);
            m_active.TryGetValue("Filter", out filter);
            float sum = 0f;
            for (int i = m_voices.Count - 1; i >= 0; i--)
            {
                sum += m_voices[i].Next(main, filter);
                if (m_voices[i].Done)
                {
                    m_voices.RemoveAt(i);
                }
            }
            return sum;
        }
        #endregion
    }
}
