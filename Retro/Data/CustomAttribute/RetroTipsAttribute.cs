/*
 * Tags a field with a button name, a title and the screen on which it is shown. The constructor
 * sets all three, and the properties only read them back.
 */
using System;
using Retro.Helper;
using System.Windows.Forms;

namespace Retro.Data.CustomAttribute
{
    /// <summary>
    /// Allowed only on fields, and by default once per field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class RetroTipsAttribute : Attribute
    {
        private string m_buttonName;
        private string m_title;
        private RetroHelper.ScreenKind m_screenKind;
        
        /// <summary>
        /// ボタン名をセット
        /// </summary>
        public string ButtonName
        {
            get
            {
                return m_buttonName;
            }
        }

        /// <summary>
        /// タイトルをセット
        /// </summary>
        public string Title
        {
            get
            {
                return m_title;
            }
        }

        /// <summary>
        /// 表示されるScreen
        /// </summary>
        public RetroHelper.ScreenKind Screen
        {
            get
            {
                return m_screenKind;
            }
        }

        /// <summary>
        /// コンストラクタ、プロパティ用のフィールドにセット
        /// </summary>
        /// <param name="showingButtonName">ボタン名</param>
        /// <param name="title">タイトル</param>
        /// <param name="showingScreen">表示されるScreen</param>
        public RetroTipsAttribute(string showingButtonName, string title, RetroHelper.ScreenKind showingScreen)
        {
            // The three values come straight from the arguments and cannot change afterwards.
            this.m_buttonName = showingButtonName;
            this.m_title = title;
            this.m_screenKind = showingScreen;
        }
    }
}
