// Stand-in for the maker's synth engine (library not available): plays the current patch on a
// thread of its own through AudioDevice, which is itself a stand-in that plays nothing.
using System;
using System.Threading;

namespace tsugiSynth
{
    /// <summary>
    /// Pulls blocks from the current patch while started and not rendering, scales them by Volume
    /// and hands them to the audio device. The constructor opens nothing, so it cannot fail.
    /// </summary>
    public class Engine
    {
        #region Fields
        internal const int Rate = 44100;
        private const int BlockFrames = 1024;

        /// <summary>
        /// Guards the fields below. The playback thread holds it while it pulls a block, so once a
        /// setter returns, no block is being pulled under the old settings.
        /// </summary>
        private readonly object m_lock = new object();
        private Patch m_patch;
        private float m_volume = 1f;
        private bool m_rendering;
        private Thread m_thread;
        private volatile bool m_running;
        #endregion

        #region Properties
        public Patch Patch { set { lock (m_lock) { m_patch = value; } } }

        /// <summary>
        /// 0 to 1.
        /// </summary>
        public float Volume { set { lock (m_lock) { m_volume = Math.Max(0f, Math.Min(1f, value)); } } }

        /// <summary>
        /// True while a patch is rendered offline: the playback thread then pulls nothing.
        /// </summary>
        public bool Rendering { set { lock (m_lock) { m_rendering = value; } } }

        public int SampleRate { get { return Rate; } }
        #endregion

        /// <summary>
        /// Starts the playback thread; does nothing if it runs already.
        /// </summary>
        public void Start()
        {
            if (m_thread != null)
            {
                return;
            }
            m_running = true;
            m_thread = new Thread(Play);
            m_thread.IsBackground = true;
            m_thread.Name = "Synth playback";
            m_thread.Start();
        }

        /// <summary>
        /// Stops the playback thread and waits for it; does nothing if it is stopped.
        /// </summary>
        public void Stop()
        {
            if (m_thread == null)
            {
                return;
            }
            m_running = false;
            m_thread.Join();
            m_thread = null;
        }

        private void Play()
        {
            AudioDevice device = new AudioDevice(SampleRate);
            float[] block = new float[BlockFrames * 2];
            while (m_running)
            {
                lock (m_lock)
                {
                    Array.Clear(block, 0, block.Length);
                    if (m_patch != null && !m_rendering)
                    {
                        m_patch.Pull(block);
                        for (int i = 0; i < block.Length; i++)
                        {
                            block[i] *= m_volume;
                        }
                    }
                }
                device.Write(block);
            }
        }
    }
}
