// SKELETON: compile-only placeholder (issue "The random-range slider").
using System.Drawing;
using System.Windows.Forms;
using tsugiSynth;
using Retro.Data;

namespace Retro.CustomControl
{
    public class RetroRandomRangeSlider : Control, IRetroCustomControl
    {
        public event SliderEventHandler SliderUpdateEvent;
        public event SliderEventHandler MovingCompleted;
        public RetroRandomRangeSlider(MetaParameter param, string category, string sound, SliderTemporaryData data, Image sliderSkin) { }
        public string CategoryName { get; private set; }
        public string SoundName { get; private set; }
        public string ParamName { get; private set; }
        public string SliderPosition { get { return ""; } }
        public float RandomRangeLeftPosition { get { return 0; } }
        public float RandomRangeRightPosition { get { return 0; } }
        public SliderTemporaryData GetTempData() { return null; }
        public int GetCurrentStep(bool isRandom) { return 0; }
        public void AllRandomRange() { }
        public void MoveThumbFromKeyboard(bool isNegative) { }
        public void MoveRandomRangeFromKeyboard(bool isNegative) { }
        public void DrawingByGraphics(Graphics graphics) { }
    }
}
