/*
 * A mutable 2D float vector used for particle positions and velocities. Every operator builds a
 * new instance, so p += v rebinds p and does not alter a point other code may share, while the X
 * and Y setters change the point in place.
 */
using System;

namespace Retro.GUI.Particle
{
    /// <summary>
    /// Represents a 2D point
    /// </summary>
    public class ParticlePoint
    {
        private float m_x;
        private float m_y;

        public float X
        {
            get
            {
                return m_x;
            }

            set
            {
                m_x = value;
            }
        }

        public float Y
        {
            get
            {
                return m_y;
            }

            set
            {
                m_y = value;
            }
        }

        /// <summary>
        /// The length of the vector.
        /// </summary>
        public float Length
        {
            get
            {
                // Euclidean length, for example (3, 4) gives 5; it is computed in double and
                // narrowed to float.
                return (float)Math.Sqrt(Math.Pow(m_x, 2) + Math.Pow(m_y, 2));
            }
        }

        public ParticlePoint Normal
        {
            get
            {
                // Unit vector in the same direction; a zero vector gives NaN components, because
                // float 0/0 does not throw.
                return new ParticlePoint(m_x / Length, m_y / Length); 
            }
        }

        public ParticlePoint(float x, float y)
        {
            m_x = x;
            m_y = y;
        }

        /// <summary>
        /// Lets integer arguments bind here; both overloads store floats.
        /// </summary>
        public ParticlePoint(int x, int y)
        {
            m_x = x;
            m_y = y;
        }

        public static ParticlePoint operator +(ParticlePoint p1, ParticlePoint p2)
        {
            return new ParticlePoint(p1.X + p2.X, p1.Y + p2.Y);
        }

        public static ParticlePoint operator -(ParticlePoint p1, ParticlePoint p2)
        {
            return new ParticlePoint(p1.X - p2.X, p1.Y - p2.Y);
        }

        /// <summary>
        /// Adds the scalar to both components, not along the vector: (1, 2) + 3 is (4, 5).
        /// </summary>
        public static ParticlePoint operator +(ParticlePoint p1, int i)
        {
            return new ParticlePoint(p1.X + i, p1.Y + i);
        }

        public static ParticlePoint operator -(ParticlePoint p1, int i)
        {
            return new ParticlePoint(p1.X - i, p1.Y - i);
        }

        public static ParticlePoint operator *(ParticlePoint p1, int i)
        {
            return new ParticlePoint(p1.X * i, p1.Y * i);
        }

        public override string ToString()
        {
            return "{X:" + m_x + ", Y:" + m_y + "}";
        }
    }
}
