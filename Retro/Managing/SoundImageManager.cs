/*
 * Keeps hover and select names plus a placeholder image for the sound icons, on top of
 * ImageManager. The constructor clears both names and loads the first embedded resource whose name
 * contains SoundNormal.png as a bitmap tagged "Dummy". IsSelectedSound reports a selection
 * whenever the select name is non-empty, and ResetSelectNumber clears that name and the select
 * image again.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Retro.Helper;
using Retro.Data;
using Retro.Data.CustomAttribute;

namespace Retro.Managing
{
    /// <summary>
    /// SoundManagerで使う画像管理クラス
    /// </summary>
    public class SoundImageManager : ImageManager
    {
        /// <summary>
        /// 現在選択されている音があるかどうか
        /// </summary>
        public bool IsSelectedSound
        {
            get
            {
                if (m_currentSelectName == string.Empty) return false;
                else return true;
            }
        }

        /// <summary>
        /// ダミー画像
        /// </summary>
        private Image m_dummyNormalImage;

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        /// <param name="type">Resourceから画像を読み込むための型データ</param>
        public SoundImageManager(Type type)
        {
            // Both names start empty, which IsSelectedSound reads as no selection.
            m_currentHoverName = string.Empty;
            m_currentSelectName = string.Empty;
            foreach (string name in type.Assembly.GetManifestResourceNames())
            {
                if (name.Contains("SoundNormal.png"))
                {
                    // "Retro." is removed because the Bitmap(Type, string) constructor looks the
                    // resource up relative to the type's namespace.
                    m_dummyNormalImage = new Bitmap(type, name.Replace("Retro.", ""));
                    m_dummyNormalImage.Tag = "Dummy";
                    // Only the first matching resource is loaded; later matches are never
                    // examined.
                    return;
                }
            }
        }

        /// <summary>
        /// 画像のDictionary入れるクラス
        /// </summary>
        /// <param name="category">現在のシステムに関連付けられた情報</param>
        public void SetImageDictionaries(RetroCategory category)
        {
            foreach (PropertyInfo property in category.GetType().GetProperties())
            {
                foreach (object attribute in property.GetCustomAttributes(false))
                {
                    if (attribute is RetroSoundAttribute)
                    {
                        var sound = property.GetValue(category, null) as RetroSound;
                    }
                }
            }
            m_currentDrawNormalImageList.Clear();
        }

        /// <summary>
        /// 数値を初期化する
        /// </summary>
        public void ResetSelectNumber()
        {
            m_currentSelectName = string.Empty;
            m_currentDrawSelectImage = null;
        }
    }
}
