/*
 * Plays a sprite-strip animation on the main form, where the image is a horizontal row of square
 * frames whose side equals the image height. SetAnimationData loads a strip and sets the frame
 * count that the base Sprite steps through. Each SpriteUpdate calls the form-drawing callback, and
 * DrawAnimation paints the current frame only while the draw flag is set. PostStartAnime sets that
 * flag and completion, stop, restart and release clear it; start and completion also raise the
 * notification events.
 */
using Retro.GUI.Helper;
using Retro.Helper;
using System.Drawing;

namespace Retro.Managing
{
    public class AnimationManager : Sprite
    {
        public event SpriteEventHandler StartAnimationNotificationEvent;
        public event SpriteEventHandler CompleteAnimationNotificationEvent;

        private RetroHelper.MainFormDrawing m_drawFormEvent;
        private Image m_animationImage;
        private Point m_animationLocation;
        private bool m_bDrawAnimationImage;
        private int m_frameSize;

        public AnimationManager(RetroHelper.MainFormDrawing drawFrom)
            : base(125)
        {
            m_drawFormEvent = drawFrom;

            // Each sprite tick only asks the form to repaint; the frame itself is painted when
            // DrawAnimation runs with the form's Graphics.
            SpriteUpdate += new SpriteEventHandler(Update);

            m_bDrawAnimationImage = false;
        }

        public void Update()
        {
            m_drawFormEvent();
        }

        public void SetAnimationData(RetroHelper.SoundAnimationData data)
        {
            // The running worker is cancelled before the image and frame data it reads are
            // replaced.
            if (m_backgdoundWorker.IsBusy)
                m_backgdoundWorker.CancelAsync();

            m_animationImage = data.Animation;
            m_animationLocation = data.AnimationLocation;
            // Integer division counts whole square frames: a 480x48 strip gives 10 frames of 48
            // px, and leftover width narrower than the height is never shown.
            m_numberOfFrame = data.Animation.Width / data.Animation.Height;
            m_frameSize = data.Animation.Height;
        }

        public void DrawAnimation(Graphics graphics)
        {
            if ((m_animationImage != null) && m_bDrawAnimationImage && Program.Settings.AnimationEnabled)
            {
                // The source square starts at frameSize times the current frame, so frame 3 of a
                // 48 px strip is read from x = 144.
                graphics.DrawImage(m_animationImage, new Rectangle(m_animationLocation, new Size(m_frameSize, m_frameSize)),
                    new Rectangle((m_frameSize * m_currentFrame), 0, m_frameSize, m_frameSize),
                    GraphicsUnit.Pixel);
            }
        }

        public void RestartAnimation()
        {
            m_backgdoundWorker.CancelAsync();
            m_bDrawAnimationImage = false;
        }

        public void StopAnimation()
        {
            CancelAnime();
            m_bDrawAnimationImage = false;
        }

        public void ReleaseAnimationData()
        {
            if(m_animationImage != null)
            {
                m_animationImage.Dispose();
                m_animationImage = null;
            }

            m_bDrawAnimationImage = false;
        }

        protected override void PostRunWorkerCompleted()
        {
            m_bDrawAnimationImage = false;
            // Repaint after clearing the flag so the last frame disappears from the form.
            m_drawFormEvent();
            CompleteAnimationNotificationEvent();
        }

        protected override void PostStartAnime()
        {
            m_bDrawAnimationImage = true;
            StartAnimationNotificationEvent();
        }
    }
}
