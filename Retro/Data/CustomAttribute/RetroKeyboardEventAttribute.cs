/*
 * Tags a method with a key, the kind of key event and the screen for which it applies. All three
 * values are fixed in the constructor and exposed through read-only properties.
 */
using System;
using System.Windows.Forms;
using Retro.Helper;

namespace Retro.Data.CustomAttribute
{
    /// <summary>
    /// AllowMultiple defaults to false, so a method carries at most one of these and therefore one
    /// key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class RetroKeyboardEventAttribute : Attribute
    {
        private Keys m_key;
        private RetroHelper.KeyEventKind m_enableKeyEvent;
        private RetroHelper.ScreenKind m_enableScreen;

        public Keys Key
        {
            get
            {
                return m_key;
            }
        }

        /// <summary>
        /// Returns the key event kind given to the constructor.
        /// </summary>
        public RetroHelper.KeyEventKind EnbleKeyEvent
        {
            get
            {
                return m_enableKeyEvent;
            }
        }

        public RetroHelper.ScreenKind EnableScreen
        {
            get 
            {
                return m_enableScreen;
            }
        }

        /// <summary>
        /// コンストラクタ、受け取ったパラメータをアクセサ用のフィールドにセット
        /// </summary>
        /// <param name="key"></param>
        /// <param name="enableKeyEvent"></param>
        /// <param name="enableScreen"></param>
        public RetroKeyboardEventAttribute(Keys key, RetroHelper.KeyEventKind enableKeyEvent, RetroHelper.ScreenKind enableScreen)
        {
            m_key = key;
            m_enableKeyEvent = enableKeyEvent;
            m_enableScreen = enableScreen;
        }
    }
}
