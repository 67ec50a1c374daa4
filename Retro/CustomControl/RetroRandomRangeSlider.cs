using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using tsugiSynth;
using Retro.Data;
using Retro.Helper;
using Retro.Managing.Slider;

namespace Retro.CustomControl
{
    /// <summary>
    /// One meta-parameter's slider on the main screen: a thumb on the parameter's steps, its label,
    /// and the orange random range around it. The skin image is the whole slider and sets its size.
    /// Dragging the thumb sideways moves it. Pressed elsewhere, dragging up widens the range and
    /// dragging down narrows it, and a click without a vertical move jumps the thumb there.
    /// </summary>
    public class RetroRandomRangeSlider : Control, IRetroCustomControl
    {
        #region Variable

        /// <summary>
        /// The thumb's width; the steps run between this margin from either end of the skin.
        /// </summary>
        private const int s_ThumbWidth = 6;

        private SliderValueDataManager   m_valueDataManager;
        private SliderRandomRangeManager m_randomRangeManager;

        private Image m_sliderSkin;
        private Font  m_font;

        private Point m_mouseDownPoint;
        private bool  m_bIsMovingThumb;
        private bool  m_bIsMovingRandomRange;
        private bool  m_bIsRandomRangeEdited;

        #endregion

        #region Event

        /// <summary>
        /// Raised when the slider changes by mouse or by AllRandomRange, to have it redrawn.
        /// IsPlaying is always false: the slider does not know whether a sound plays.
        /// </summary>
        public event SliderEventHandler SliderUpdateEvent;
        public event SliderEventHandler MovingCompleted;

        #endregion

        #region Property

        public string CategoryName { get; private set; }
        public string SoundName { get; private set; }
        public string ParamName { get; private set; }

        /// <summary>
        /// The positions as 0..1 fractions of the travel, in InvariantCulture and round-trip
        /// form, so that LoadPatch reads back the same floats that SavePatch wrote.
        /// </summary>
        public string SliderPosition
        {
            get { return m_valueDataManager.GetCurrentPosition.ToString("R", CultureInfo.InvariantCulture); }
        }

        public string RandomRangeLeftPosition
        {
            get { return m_randomRangeManager.GetLeftPosition(m_valueDataManager.CurrentStep).ToString("R", CultureInfo.InvariantCulture); }
        }

        public string RandomRangeRightPosition
        {
            get { return m_randomRangeManager.GetRightPosition(m_valueDataManager.CurrentStep).ToString("R", CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// The steps' travel inside the control; the random range is drawn in its lower half.
        /// </summary>
        private Rectangle TrackArea
        {
            get { return new Rectangle(s_ThumbWidth, 0, Width - s_ThumbWidth * 2, Height - 4); }
        }

        private int ThumbX
        {
            get { return TrackArea.X + (int)(TrackArea.Width * m_valueDataManager.GetCurrentPosition); }
        }

        #endregion

        #region Constructor

        public RetroRandomRangeSlider(MetaParameter param, string category, string sound, SliderTemporaryData data, Image sliderSkin)
        {
            CategoryName = category;
            SoundName    = sound;
            ParamName    = param.Name;
            m_sliderSkin = sliderSkin;
            this.Size    = sliderSkin.Size;
            m_font       = RetroHelper.GetFont(RetroNumbers.s_Slider_FontSize);

            m_valueDataManager = new SliderValueDataManager(param);
            List<float> positions = m_valueDataManager.GetCenterPositionList();
            float left  = m_valueDataManager.GetCurrentPosition;
            float right = left;

            if (data != null)
            {
                // Stored positions may come from a file. The thumb takes the step whose band holds
                // the stored centre, and each edge the nearest step centre, because the range
                // manager finds its edges in the list by exact equality.
                m_valueDataManager.SetCurrentStepFromPosition(data.SliderPosData.CenterPos);
                left  = positions.OrderBy(p => Math.Abs(p - data.SliderPosData.LeftPos)).First();
                right = positions.OrderBy(p => Math.Abs(p - data.SliderPosData.RightPos)).First();
            }

            m_randomRangeManager = new SliderRandomRangeManager(positions, m_valueDataManager.CurrentStep, left, right);

            MouseDown += RetroRandomRangeSlider_MouseDown;
            MouseMove += RetroRandomRangeSlider_MouseMove;
            MouseUp   += RetroRandomRangeSlider_MouseUp;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Drawn on the parent screen's bitmap at this control's bounds: the skin, the random
        /// range, the thumb, then the current step's label.
        /// </summary>
        public void DrawingByGraphics(Graphics graphics)
        {
            graphics.DrawImage(m_sliderSkin, new Rectangle(this.Location, this.Size));

            m_randomRangeManager.DrawRandomRange(graphics, TrackArea, this.Location, m_valueDataManager.CurrentStep);

            Rectangle thumb = new Rectangle(Left + ThumbX - s_ThumbWidth / 2, Top, s_ThumbWidth, Height - 1);
            graphics.FillRectangle(Brushes.White, thumb);
            graphics.DrawRectangle(Pens.Black, thumb);

            graphics.DrawString(m_valueDataManager.CurrentValue, m_font, Brushes.White, Left + s_ThumbWidth, Top);
        }

        public SliderTemporaryData GetTempData()
        {
            int step = m_valueDataManager.CurrentStep;
            return new SliderTemporaryData(ParamName, new RetroHelper.SliderPosData(m_valueDataManager.GetCurrentPosition,
                                                                                    m_randomRangeManager.GetLeftPosition(step),
                                                                                    m_randomRangeManager.GetRightPosition(step)));
        }

        /// <summary>
        /// The thumb's step, or with isRandom any step inside the random range, edges included.
        /// </summary>
        public int GetCurrentStep(bool isRandom)
        {
            int step = m_valueDataManager.CurrentStep;
            if (isRandom == false)
            {
                return step;
            }

            float[] inRange = m_valueDataManager.GetPositionListInRandomRange(m_randomRangeManager.GetLeftPosition(step),
                                                                              m_randomRangeManager.GetRightPosition(step));
            return m_valueDataManager.GetCenterPositionList().IndexOf(inRange[RetroHelper.s_Random.Next(inRange.Length)]);
        }

        public void AllRandomRange()
        {
            m_randomRangeManager.AllRandomRange(m_valueDataManager.CurrentStep);

            if (SliderUpdateEvent != null)
                SliderUpdateEvent(false);
        }

        /// <summary>
        /// The caller redraws after these two, as MainScreen does for every slider.
        /// </summary>
        public void MoveThumbFromKeyboard(bool isNegative)
        {
            m_valueDataManager.SetCurrentStepFromKeyboard(isNegative);
            FollowThumb();
        }

        public void MoveRandomRangeFromKeyboard(bool isNegative)
        {
            m_randomRangeManager.MoveRandomRangeFromKeyboard(isNegative, m_valueDataManager.CurrentStep);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The range follows the thumb: it is made symmetric again at its wider side, then cut at
        /// the list ends (SetMouseYPosition does that cut). A side cut near an end so grows back
        /// when the thumb moves away from it.
        /// </summary>
        private void FollowThumb()
        {
            m_randomRangeManager.AdjustmentForMovingThumb();
            m_randomRangeManager.SetMouseYPosition(m_mouseDownPoint.Y, m_valueDataManager.CurrentStep);
        }

        private void MoveThumbTo(int x)
        {
            int beforeStep = m_valueDataManager.CurrentStep;
            m_valueDataManager.SetCurrentStepFromPosition(Math.Max(0.0f, Math.Min(1.0f, (float)(x - TrackArea.X) / TrackArea.Width)));

            if (m_valueDataManager.CurrentStep != beforeStep)
            {
                FollowThumb();

                if (SliderUpdateEvent != null)
                    SliderUpdateEvent(false);
            }
        }

        #endregion

        #region MouseEvent

        private void RetroRandomRangeSlider_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            // A press within ThresholdOfHorizontal of the thumb grabs it; anywhere else starts a
            // range edit. Capture keeps the moves coming above and below the slider, where the
            // range manager clamps the edit.
            Capture = true;
            m_mouseDownPoint = e.Location;
            m_bIsMovingThumb = Math.Abs(e.X - ThumbX) <= RetroNumbers.s_Slider_ThresholdOfHorizontal;
            m_bIsMovingRandomRange = !m_bIsMovingThumb;
            m_bIsRandomRangeEdited = false;
            m_randomRangeManager.SetMouseYPosition(e.Y, m_valueDataManager.CurrentStep);
        }

        private void RetroRandomRangeSlider_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bIsMovingThumb)
            {
                MoveThumbTo(e.X);
            }
            else if (m_bIsMovingRandomRange)
            {
                // The edit starts once the mouse is more than ThresholdOfVertical away from the
                // press, so a click's jitter changes nothing.
                if (m_bIsRandomRangeEdited == false && Math.Abs(e.Y - m_mouseDownPoint.Y) <= RetroNumbers.s_Slider_ThresholdOfVertical)
                    return;

                m_bIsRandomRangeEdited = true;
                m_randomRangeManager.MoveRandomRange(e.Y, m_valueDataManager.CurrentStep, Height / 2);

                if (SliderUpdateEvent != null)
                    SliderUpdateEvent(false);
            }
        }

        private void RetroRandomRangeSlider_MouseUp(object sender, MouseEventArgs e)
        {
            if ((m_bIsMovingThumb || m_bIsMovingRandomRange) == false)
                return;

            Capture = false;

            if (m_bIsMovingRandomRange)
            {
                m_randomRangeManager.CertainRandomRange(m_valueDataManager.CurrentStep);
                m_randomRangeManager.SetMouseYPosition(e.Y, m_valueDataManager.CurrentStep);

                if (m_bIsRandomRangeEdited == false)
                    MoveThumbTo(e.X);
            }

            m_bIsMovingThumb = false;
            m_bIsMovingRandomRange = false;

            // MainScreen passes this on as SliderMouseUp: MainForm replays in Auto mode, and
            // otherwise redraws.
            if (MovingCompleted != null)
                MovingCompleted(false);
        }

        #endregion
    }
}
