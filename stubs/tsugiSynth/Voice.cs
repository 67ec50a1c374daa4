// Stand-in for the maker's synth library (not available): one voice of the synthesizer, an
// oscillator with pitch sweep, an amplitude envelope and a resonant low-pass filter.
using System;
using System.Collections.Generic;

namespace tsugiSynth
{
    /// <summary>
    /// Synthesis parameters (times in ms, frequencies in Hz, Slide in semitones per second,
    /// CutoffSlide in octaves per second, Duty, Gate and Resonance in percent):
    /// Wave, Pitch, Slide, Jump (semitones added from JumpTime on), Vibrato (semitones) at
    /// VibratoRate, Duty of the square, Repeat (restarts pitch, jump and cutoff sweep every Repeat
    /// ms, Gate fading the level within each repeat), Attack, Hold, Decay, Cutoff, CutoffSlide,
    /// Resonance. For Noise, Pitch is the rate at which a new random value is taken.
    /// </summary>
    internal class Voice
    {
        #region Fields
        internal const double MaxSeconds = 5;
        private static readonly string[] s_waves = { "Square", "Triangle", "Saw", "Sine", "Noise" };

        private readonly int m_sampleRate;
        private readonly int m_wave;
        private readonly double m_pitch, m_slide, m_jump, m_jumpTime, m_vibrato, m_vibratoRate, m_duty;
        private readonly double m_repeat, m_gate, m_attack, m_hold, m_decay, m_cutoff, m_cutoffSlide, m_damping;
        private readonly double m_level;
        private readonly Random m_random = new Random(1);
        private long m_n;
        private double m_phase, m_noise, m_ic1, m_ic2;
        private double m_releaseAt = -1, m_releaseLevel;
        #endregion

        public int Id { get; private set; }
        public bool Done { get; private set; }

        internal static Dictionary<string, float> Defaults()
        {
            Dictionary<string, float> d = new Dictionary<string, float>();
            d["Wave"] = 0; d["Pitch"] = 440; d["Slide"] = 0; d["Jump"] = 0; d["JumpTime"] = 0;
            d["Vibrato"] = 0; d["VibratoRate"] = 6; d["Duty"] = 50; d["Repeat"] = 0; d["Gate"] = 0;
            d["Attack"] = 2; d["Hold"] = 0; d["Decay"] = 300; d["Cutoff"] = 20000; d["CutoffSlide"] = 0;
            d["Resonance"] = 0;
            return d;
        }

        internal static int WaveIndex(string name)
        {
            int i = Array.IndexOf(s_waves, name);
            if (i < 0)
            {
                throw new ArgumentException("No wave " + name);
            }
            return i;
        }

        public Voice(int id, Dictionary<string, float> p, float velocity, float pitch, int sampleRate)
        {
            Id = id;
            m_sampleRate = sampleRate;
            m_wave = (int)p["Wave"];
            m_pitch = p["Pitch"] * Math.Pow(2, pitch / 12);
            m_slide = p["Slide"];
            m_jump = p["Jump"];
            m_jumpTime = p["JumpTime"] / 1000;
            m_vibrato = p["Vibrato"];
            m_vibratoRate = p["VibratoRate"];
            m_duty = p["Duty"] / 100;
            m_repeat = p["Repeat"] / 1000;
            m_gate = p["Gate"] / 100;
            m_attack = p["Attack"] / 1000;
            m_hold = p["Hold"] / 1000;
            m_decay = Math.Max(1, p["Decay"]) / 1000;
            m_cutoff = p["Cutoff"];
            m_cutoffSlide = p["CutoffSlide"];
            // Damping of the filter: 2 (no peak) down to 0.1 at full resonance.
            m_damping = 2 - 1.9 * Math.Max(0, Math.Min(100, p["Resonance"])) / 100;
            m_level = 0.5 * velocity;
        }

        /// <summary>
        /// Fades out from the present level over the decay time.
        /// </summary>
        public void Release()
        {
            double t = (double)m_n / m_sampleRate;
            if (m_releaseAt < 0)
            {
                m_releaseLevel = Math.Max(0, Envelope(t));
                m_releaseAt = t;
            }
        }

        /// <summary>
        /// The next sample; main gates the output, filter switches the low-pass in. Sets Done when
        /// the envelope has ended.
        /// </summary>
        public float Next(bool main, bool filter)
        {
            double t = (double)m_n++ / m_sampleRate;
            double env = Envelope(t);
            if (env < 0 || t >= MaxSeconds)
            {
                Done = true;
                return 0f;
            }
            double tr = m_repeat > 0 ? t % m_repeat : t;
            double semitones = m_slide * tr + (tr >= m_jumpTime ? m_jump : 0) + m_vibrato * Math.Sin(2 * Math.PI * m_vibratoRate * t);
            double freq = Math.Max(1, Math.Min(m_sampleRate / 2.0, m_pitch * Math.Pow(2, semitones / 12)));
            m_phase += freq / m_sampleRate;
            if (m_phase >= 1)
            {
                m_phase -= Math.Floor(m_phase);
                m_noise = m_random.NextDouble() * 2 - 1;
            }
            double x = Oscillator();
            if (m_repeat > 0)
            {
                x *= Math.Pow(1 - m_gate * tr / m_repeat, 2);
            }
            if (filter)
            {
                x = LowPass(x, Math.Max(20, Math.Min(m_sampleRate * 0.45, m_cutoff * Math.Pow(2, m_cutoffSlide * tr))));
            }
            return main ? (float)(x * env * m_level) : 0f;
        }

        /// <summary>
        /// Attack rises linearly, Hold stays at 1, Decay falls on a square curve; -1 once ended.
        /// </summary>
        private double Envelope(double t)
        {
            if (m_releaseAt >= 0)
            {
                double r = (t - m_releaseAt) / m_decay;
                return r >= 1 ? -1 : m_releaseLevel * (1 - r) * (1 - r);
            }
            if (t < m_attack)
            {
                return t / m_attack;
            }
            if (t < m_attack + m_hold)
            {
                return 1;
            }
            double d = (t - m_attack - m_hold) / m_decay;
            return d >= 1 ? -1 : (1 - d) * (1 - d);
        }

        private double Oscillator()
        {
            switch (m_wave)
            {
                case 0: return m_phase < m_duty ? 1 : -1;
                case 1: return 1 - 4 * Math.Abs(m_phase - 0.5);
                case 2: return 2 * m_phase - 1;
                case 3: return Math.Sin(2 * Math.PI * m_phase);
                default: return m_noise;
            }
        }

        /// <summary>
        /// Two-pole state-variable low-pass (trapezoidal form, stable at any cutoff below half the
        /// sample rate).
        /// </summary>
        private double LowPass(double x, double cutoff)
        {
            double g = Math.Tan(Math.PI * cutoff / m_sampleRate);
            double a1 = 1 / (1 + g * (g + m_damping)), a2 = g * a1, a3 = g * a2;
            double v3 = x - m_ic2, v1 = a1 * m_ic1 + a2 * v3, v2 = m_ic2 + a2 * m_ic1 + a3 * v3;
            m_ic1 = 2 * v1 - m_ic1;
            m_ic2 = 2 * v2 - m_ic2;
            return v2;
        }
    }
}
