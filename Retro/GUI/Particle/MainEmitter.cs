/*
 * Holds a moving origin and a list of ChildEmitter particles, advances them one frame per Update
 * and draws only the children. The class never adds children itself; they arrive through
 * ChildEmitters, for example from the update delegate, which receives this emitter. FrameCount
 * falls by one per Update, and Reset restores it and empties the list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Retro.GUI.Particle
{
    public class MainEmitter : IEmitter
    {
        /// <summary>
        /// Number of frame maximum.
        /// </summary>
        private int m_numberOfFrame;

        /// <summary>
        /// The current frame.
        /// </summary>
        private int m_frameCount;
        private ParticlePoint m_position;
        private ParticlePoint m_velocity;
        private List<ChildEmitter> m_childEmitterList;
        private MainEmitterUpdate m_emitterUpdate;

        public int FrameCount
        {
            get
            {
                return m_frameCount;
            }
        }

        public float FramePercent
        {
            get
            {
                // Remaining fraction of the lifetime: 30 of 60 frames gives 0.5. This is float
                // division, so a lifetime of 0 yields NaN or infinity instead of throwing.
                return (float)m_frameCount / (float)m_numberOfFrame;
            }
        }

        public ParticlePoint Position
        {
            get
            {
                return m_position;
            }
            set
            {
                m_position = value;
            }
        }

        public ParticlePoint Velocity
        {
            get
            {
                return m_velocity;
            }
            set
            {
                m_velocity = value;
            }
        }

        public List<ChildEmitter> ChildEmitters
        {
            get
            {
                return m_childEmitterList;
            }
            set
            {
                m_childEmitterList = value;
            }
        }

        public MainEmitter(int NumberOfFrame, ParticlePoint startPosition, ParticlePoint velocity, MainEmitterUpdate emitterUpdate = null)
        {         
            m_numberOfFrame = NumberOfFrame;
            m_frameCount = NumberOfFrame;
            m_position = startPosition;
            m_velocity = velocity;
            m_emitterUpdate = emitterUpdate;
            m_childEmitterList = new List<ChildEmitter>();
        }

        public void Update()
        {
            // The delegate fully replaces the default straight-line step, so it must move the
            // emitter itself if movement is wanted.
            if (m_emitterUpdate != null)
            {
                m_emitterUpdate(this);
            }
            else
            {
                m_position += m_velocity;
            }

            foreach (ChildEmitter emitter in m_childEmitterList)
            {
                emitter.Update();
            }

            // Children are updated before pruning, so a child whose count drops to 0 during this
            // Update is removed in the same frame.
            m_childEmitterList.RemoveAll(emitter => emitter.FrameCount <= 0);
            // Not clamped, so the count keeps falling below zero if Update is called past the
            // lifetime.
            m_frameCount--;

        }

        public void Draw(Graphics graphics)
        {
            // Changes the caller's Graphics object and leaves it changed.
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            foreach (ChildEmitter emitter in m_childEmitterList)
            {
                emitter.Draw(graphics);
            }
        }

        /// <summary>
        /// Position and velocity are not restored, so a reset emitter moves on from where it
        /// stopped.
        /// </summary>
        public void Reset()
        {
            m_frameCount = m_numberOfFrame;
            m_childEmitterList.Clear();

        }
    }
}
