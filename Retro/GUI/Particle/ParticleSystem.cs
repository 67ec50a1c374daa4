/*
 * Connects a MainEmitter to the Sprite frame loop: each frame tick updates the emitter and asks
 * the form to repaint, and Draw hands painting to the emitter. The frame count is copied from the
 * emitter's FrameCount once, at construction.
 */
using System.Drawing;
using Retro.GUI.Helper;

namespace Retro.GUI.Particle
{
    public class ParticleSystem : Sprite
    {
        private RefreshEventhandler m_formRefresh;
        private MainEmitter m_emitter;

        public ParticleSystem(RefreshEventhandler formRefrech, int intervalMillSec, MainEmitter emitter)
            : base(intervalMillSec, emitter.FrameCount)
        {
            SpriteUpdate += new Retro.GUI.Helper.Sprite.SpriteEventHandler(ParticleUpdate);
            m_formRefresh = formRefrech;
            m_emitter = emitter;
        }

        private void ParticleUpdate()
        {
            m_emitter.Update();
            m_formRefresh();
        }

        public void Draw(Graphics graphics)
        {
            m_emitter.Draw(graphics);
        }

        /// <summary>
        /// Does not call the base version, so IsRunning stays true and CompletedNotification is not
        /// raised. It resets the emitter and repaints once more, so the cleared particles are no
        /// longer drawn.
        /// </summary>
        protected override void PostRunWorkerCompleted()
        {
            m_emitter.Reset();

            m_formRefresh();
        }
    }
}
