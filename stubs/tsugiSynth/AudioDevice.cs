// Stand-in for the sound card output the synth engine plays through. These machines have no audio
// device, so this is a plain sink: it takes the blocks and plays nothing. It only keeps the pace a
// device would, so the playback thread pulls blocks at the sample rate.
using System.Diagnostics;
using System.Threading;

namespace tsugiSynth
{
    /// <summary>
    /// Sink for interleaved stereo blocks that discards them at the sample rate.
    /// </summary>
    internal class AudioDevice
    {
        #region Fields
        /// <summary>
        /// How far ahead of the clock the writer may get, as a device buffer would allow.
        /// </summary>
        private const int LatencyMs = 50;

        private readonly int m_sampleRate;
        private readonly Stopwatch m_clock = Stopwatch.StartNew();
        private long m_frames;
        #endregion

        public AudioDevice(int sampleRate)
        {
            m_sampleRate = sampleRate;
        }

        /// <summary>
        /// Takes one block and returns when a device would have room for the next one.
        /// </summary>
        public void Write(float[] block)
        {
            m_frames += block.Length / 2;
            long ahead = m_frames * 1000 / m_sampleRate - m_clock.ElapsedMilliseconds - LatencyMs;
            if (ahead > 0)
            {
                Thread.Sleep((int)ahead);
            }
        }
    }
}
