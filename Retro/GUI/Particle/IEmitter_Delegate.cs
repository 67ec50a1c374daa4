/*
 * Common contract for particle emitters: a position and velocity, per-frame Update and Draw onto a
 * Graphics, plus Reset.
 */
using System.Drawing;

namespace Retro.GUI.Particle
{
    public interface IEmitter
    {
        ParticlePoint Position { get; set; }
        ParticlePoint Velocity { get; set; }
        float FramePercent { get; }
        void Update();
        void Draw(Graphics graphics);
        void Reset();
    }

    public delegate void RefreshEventhandler();
    public delegate void MainEmitterUpdate(MainEmitter emitter);
}
