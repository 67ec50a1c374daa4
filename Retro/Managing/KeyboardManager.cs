/*
 * Maps keys to key-up handler methods found by reflection on a form object, then runs the mapped
 * handler when a key is released, passing the current Ctrl and Shift flags. RegisterEvents must
 * run for a screen before ProcessingKeyUp can do anything, and SetSpecialKeyFlags supplies the
 * modifier state the handlers receive.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

namespace Retro.Managing
{
    /// <summary>
    /// キーボード周りの処理を管理するクラス
    /// </summary>
    public class KeyboardManager
    {
        /// <summary>
        /// One handler per key. Each RegisterEvents call clears and rebuilds the whole map.
        /// </summary>
        private Dictionary<Keys, KeyboardProcessEventHander> m_keyUpEventDictionary;
        private bool m_bIsControl;
        private bool m_bIsShift;

        /// <summary>
        /// 同時押しフラグのアクセサ
        /// </summary>
        public bool IsControl { get { return m_bIsControl; } }
        public bool IsShift { get { return m_bIsShift; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KeyboardManager()
        {
            // キーボードイベント辞書の宣言
            m_keyUpEventDictionary = new Dictionary<Keys, KeyboardProcessEventHander>();
        }

        /// <summary>
        /// 使用されているアセンブリからキーボードに対応しているメソッドを探し出し、連携させる
        /// </summary>
        /// <param name="screen"></param>
        public void RegisterEvents(Helper.RetroHelper.ScreenKind screen, object objMainFrom)
        {
            // 以前の登録をクリアする
            m_keyUpEventDictionary.Clear();

            // マネージャーアセンブリ（Retroアセンブリ）からイベントを収集し、辞書に格納する
            MethodInfo[] eventMethodInfos = objMainFrom.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic);
            // Searches the non-public instance methods of the object's runtime type for the
            // keyboard attribute.
            foreach (MethodInfo method in eventMethodInfos)
            {
                foreach (object customAttribute in method.GetCustomAttributes(false))
                {
                    // カスタムアトリビュートがついており、type引数が画面と一致していたら
                    Data.CustomAttribute.RetroKeyboardEventAttribute att = customAttribute as Data.CustomAttribute.RetroKeyboardEventAttribute;
                    if (att != null && att.EnableScreen == screen)
                    {
                        // カスタムアトリビュートの中にあるキーを押したときの挙動とキーコードを記録する
                        KeyboardProcessEventHander handler = (KeyboardProcessEventHander)Delegate.CreateDelegate(typeof(KeyboardProcessEventHander), objMainFrom, method.Name);
                        // Attributes for any other event kind are skipped and never registered.
                        if (att.EnbleKeyEvent == Helper.RetroHelper.KeyEventKind.KeyUp)
                        {
                            // Add throws if two methods claim the same key for this screen, which
                            // ends registration at that point.
                            m_keyUpEventDictionary.Add(att.Key, handler);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 特殊キー（ctrlとshift）のフラグをセットする
        /// </summary>
        /// <param name="isCtrl">コントロールキーが押されているかどうか</param>
        /// <param name="isShift">シフトキーが押されているかどうか</param>
        public void SetSpecialKeyFlags(bool isCtrl, bool isShift)
        {
            m_bIsControl = isCtrl;
            m_bIsShift = isShift;
        }

        /// <summary>
        /// キーボードのイベントを管理する
        /// </summary>
        /// <param name="keycode">押下されたキーコード</param>
        public void ProcessingKeyUp(Keys keycode)
        {
            // A key with no handler throws KeyNotFoundException, and the empty catch turns that
            // into a no-op. Exceptions raised inside handlers are swallowed the same way.
            try
            {
                // キーコードに対応するイベントを探し出し、あった場合に実行する
                m_keyUpEventDictionary[keycode].Invoke(m_bIsControl, m_bIsShift);
            }
            catch (Exception)
            { }
        }
    }
}
