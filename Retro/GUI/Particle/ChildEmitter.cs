using System;
using System.Collections.Generic;
using System.Drawing;

namespace Retro.GUI.Particle
{
    /// <summary>
    /// A particle that can own further particles. Once its frame budget is spent it stops moving,
    /// but it still updates and draws its children.
    /// </summary>
    public class ChildEmitter : IEmitter
    {
        /// <summary>
        /// Paricle image.
        /// </summary>
        private Image m_image = null;

        /// <summary>
        /// The current particle position.
        /// </summary>
        private ParticlePoint m_position;

        /// <summary>
        /// The current particle velocity.
        /// </summary>
        private ParticlePoint m_velocity;
        
        /// <summary>
        /// How many frame will the particle exist.
        /// </summary>
        private int m_numberOfFrame;

        /// <summary>
        /// How many frames remain for the particle.
        /// </summary>
        private int m_frameCount;

        /// <summary>
        /// Delegate for updating particles.
        /// </summary>
        private ChildEmitterUpdate m_updateEvent = null;

        /// <summary>
        /// Delegate for drawing particles.
        /// </summary>
        private ChildEmitterDraw m_drawEvent = null;

        /// <summary>
        /// Childe emitter list.
        /// </summary>
        private List<ChildEmitter> m_childEmitterList = null;

        public Image Image
        {
            get
            {
                return m_image;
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

        public int FrameCount
        {
            get
            {
                return m_frameCount;
            }
            set
            {
                m_frameCount = value;
            }
        }

        /// <summary>
        /// Fraction of lifetime left, falling from 1 toward 0: 20 frames left of 30 gives 0.67. It
        /// goes negative once Update runs past the budget, and a zero numberOfFrame gives infinity
        /// or NaN rather than an exception.
        /// </summary>
        public float FramePercent
        {
            get
            {
                return (float)m_frameCount / (float)m_numberOfFrame;
            }
        }

        public List<ChildEmitter> ChildEmitterList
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

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="startPosition">The starting position of the particle.</param>
        /// <param name="initalVelocity">The initial velocity of the particle.</param>
        /// <param name="numberOfFrame">The number of frame the particle will exist.</param>
        /// <param name="update">The update event.</param>
        /// <param name="draw">The draw event.</param>
        public ChildEmitter(ParticlePoint startPosition, ParticlePoint initalVelocity, int numberOfFrame, ChildEmitterUpdate update = null, ChildEmitterDraw draw = null)
        {
            m_position = startPosition;
            m_velocity = initalVelocity;
            m_updateEvent = update;
            m_drawEvent = draw;
            m_numberOfFrame = numberOfFrame;
            // Counts down from the full budget, so FramePercent starts at 1.
            m_frameCount = numberOfFrame;
            m_childEmitterList = new List<ChildEmitter>();
        }

        /// <summary>
        /// Make the particle emit.
        /// </summary>
        public void Update()
        {
            // Movement and the custom update stop at zero frames left, while the children below
            // keep running.
            if (m_frameCount > 0)
            {
                if (m_updateEvent != null)
                {
                    // A custom update replaces the default step, so it must move the position
                    // itself if movement is wanted.
                    m_updateEvent(this);
                }
                else
                {
                    m_position += m_velocity;
                }
            }
            
            foreach (ChildEmitter emitter in m_childEmitterList)
            {
                emitter.Update();
            }

            // Children are pruned after their own Update has decremented them, so a child whose
            // last frame just ran is dropped before the next Draw.
            m_childEmitterList.RemoveAll(emitter => emitter.m_frameCount <= 0);
            // Decrements on every call, so the count keeps going below zero after the budget is
            // spent.
            m_frameCount--;
        }

        /// <summary>
        /// Draw the emitter.
        /// </summary>
        /// <param name="graphics">The graphics to draw.</param>
        public void Draw(Graphics graphics)
        {
            if (m_drawEvent != null)
            {
                m_drawEvent(this, graphics);
            }
            else
            {
                // The default look is a 2×2 blue square centred on the position.
                graphics.FillRectangle(Brushes.Blue, m_position.X - 1, m_position.Y - 1, 2, 2);
            }

            foreach (ChildEmitter emitter in m_childEmitterList)
            {
                emitter.Draw(graphics);
            }

        }

        public void Reset()
        {
        }


    }
}
