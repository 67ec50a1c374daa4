/*
 * Pairs a parameter name with slider position data. The name is fixed at construction, while
 * UpdateStoredData replaces the stored position data, which SliderPosData then returns.
 */
using System.Windows.Forms;
using Retro.Helper;

namespace Retro.Data
{
    public class SliderTemporaryData
    {
        private string m_paramName;
        /// <summary>
        /// Replaced only through UpdateStoredData after construction.
        /// </summary>
        private RetroHelper.SliderPosData m_sliderPosData;

        /// <summary>
        /// パラメーター名
        /// </summary>
        public string ParamName
        {
            get
            {
                return m_paramName;
            }
        }

        /// <summary>
        /// RetroSliderで使用されるデータ
        /// </summary>
        public RetroHelper.SliderPosData SliderPosData
        {
            get
            {
                return m_sliderPosData;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="paramName">設定フォルダ名</param>
        /// <param name="sliderPosData">RetroSlider底の座標データ</param>
        public SliderTemporaryData(string paramName, RetroHelper.SliderPosData sliderPosData)
        {
            m_paramName = paramName;
            m_sliderPosData = sliderPosData;
        }

        /// <summary>
        /// sliderPosDataを更新する。Retroで一時的にrefを使えない部分でのみ使用可能。
        /// </summary>
        /// <param name="sliderPosData">SliderPosData</param>
        public void UpdateStoredData(RetroHelper.SliderPosData sliderPosData)
        {
            // Replaces the stored value as a whole with the one passed in.
            m_sliderPosData = sliderPosData;
        }
    }
}
