/*
 * Holds a parameter name fixed at construction alongside slider position data that can be replaced
 * later.
 */
using Retro.Helper;

namespace Retro.Data
{
    public class SliderTempraryData
    {
        private string m_paramName;
        private RetroHelper.SliderPosData m_sliderPosData;

        public string ParamName
        {
            get
            {
                return m_paramName;
            }
        }
        public RetroHelper.SliderPosData SliderPosData
        {
            get
            {
                return m_sliderPosData;
            }
        }

        public SliderTempraryData(string paramName, RetroHelper.SliderPosData sliderPosData)
        {
            m_paramName = paramName;
            m_sliderPosData = sliderPosData;
        }

        /// <summary>
        /// Replaces the stored position outright, with no checks; SliderPosData then returns the
        /// last value passed here or to the constructor.
        /// </summary>
        public void UpdateStoredData(RetroHelper.SliderPosData sliderPosData)
        {
            m_sliderPosData = sliderPosData;
        }
    }
}
