/*
 * Hook signatures that let callers supply update and drawing logic for a ChildEmitter.
 */
using System.Drawing;


namespace Retro.GUI.Particle
{
    public delegate void ChildEmitterUpdate(ChildEmitter emitter);
    public delegate void ChildEmitterDraw(ChildEmitter emitter, Graphics graphics);
}
