// Stand-in for the maker's synth library (not available): the synthesizer registry, the
// meta-parameters a patch exposes and the voice start/stop parameters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace tsugiSynth
{
    /// <summary>
    /// Loads patches for the synthesizers registered by name.
    /// </summary>
    public class SynthManager
    {
        private readonly List<string> m_synths = new List<string>();

        /// <summary>
        /// Registers the one synthesizer this library has.
        /// </summary>
        public void RegisterSynthesizers()
        {
            if (!m_synths.Contains(Patch.SynthName))
            {
                m_synths.Add(Patch.SynthName);
            }
        }

        /// <summary>
        /// Reads the patch from position 0 of data and leaves the stream open.
        /// </summary>
        public Patch LoadPatch(string synthName, Stream data)
        {
            if (!m_synths.Contains(synthName))
            {
                throw new ArgumentException("No synthesizer registered as " + synthName);
            }
            return new Patch(data);
        }
    }

    /// <summary>
    /// A slider of the patch: its steps, and the synthesis parameter it drives. Step k is
    /// Min + (Max - Min) * k / (Steps - 1) for numbers and StepStrings[k] for strings.
    /// </summary>
    public class MetaParameter
    {
        public enum StepType { OTHERWISE, FLOAT, STRING }

        #region Properties
        public string Name { get; private set; }
        public StepType DisplayType { get; private set; }
        public int Steps { get; private set; }
        public float MinStepValue { get; private set; }
        public float MaxStepValue { get; private set; }
        public string Default { get; private set; }
        public List<string> StepStrings { get; private set; }

        /// <summary>
        /// Name of the synthesis parameter (Voice attribute of the patch) this one sets.
        /// </summary>
        internal string Drives { get; private set; }
        #endregion

        /// <summary>
        /// Reads a Meta element: Name, DisplayType, Drives, Default, and Steps, Min and Max for
        /// numbers or comma-separated StepStrings for strings.
        /// </summary>
        internal MetaParameter(XElement e)
        {
            Name = (string)e.Attribute("Name");
            DisplayType = (StepType)Enum.Parse(typeof(StepType), (string)e.Attribute("DisplayType"));
            Drives = (string)e.Attribute("Drives");
            if (DisplayType == StepType.STRING)
            {
                StepStrings = new List<string>(((string)e.Attribute("StepStrings")).Split(','));
                Steps = StepStrings.Count;
                MaxStepValue = Steps - 1;
            }
            else
            {
                StepStrings = new List<string>();
                Steps = int.Parse((string)e.Attribute("Steps"), CultureInfo.InvariantCulture);
                MinStepValue = float.Parse((string)e.Attribute("Min"), CultureInfo.InvariantCulture);
                MaxStepValue = float.Parse((string)e.Attribute("Max"), CultureInfo.InvariantCulture);
            }
            Default = (string)e.Attribute("Default") ?? StepText(0);
        }

        /// <summary>
        /// The value of a step, as text; steps out of range are clamped.
        /// </summary>
        internal string StepText(int step)
        {
            step = Math.Max(0, Math.Min(Steps - 1, step));
            if (DisplayType == StepType.STRING)
            {
                return StepStrings[step];
            }
            return (MinStepValue + (MaxStepValue - MinStepValue) * step / (Steps - 1)).ToString(CultureInfo.InvariantCulture);
        }
    }

    public class StartVoiceParams
    {
        /// <summary>
        /// Velocity (0 to 1, scales the level) and Pitch (semitones added to the patch's pitch).
        /// </summary>
        public Dictionary<string, float> StartParameters = new Dictionary<string, float>();
    }

    public class StopVoiceParams
    {
        /// <summary>
        /// Taken for the callers; stopping a voice starts its release whatever is given here.
        /// </summary>
        public Dictionary<string, float> StopParameters = new Dictionary<string, float>();
    }
}
