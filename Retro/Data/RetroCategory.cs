/*
 * Abstract base for a sound category. A concrete subclass supplies its sounds as RetroSound
 * properties marked with RetroSoundAttribute and ships its images as embedded resources in its own
 * assembly. The constructor first collects the category's image resource names into a nested
 * CategoryImagesData, then scans the subclass's properties by reflection and keys the sound
 * dictionary by each attribute's name. The public getters look sounds up by that name and build
 * Bitmaps from the subclass type, so the images come from the subclass's assembly. Display order
 * among categories is set from outside through SetOrder.
 */
using Retro.Data.CustomAttribute;
using Retro.Helper;
using Retro.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using static Retro.Helper.RetroHelper;

namespace Retro.Data
{
    public abstract class RetroCategory
    {
        #region Field

        /// <summary>
        /// Keys are the RetroSoundAttribute names gathered by GetSounds, and every name-based
        /// getter below indexes into it.
        /// </summary>
        protected Dictionary<string, RetroSound> m_soundDictionay;
        /// <summary>
        /// Left null when the subclass assembly has no resource name made of exactly four
        /// dot-separated parts.
        /// </summary>
        protected CategoryImagesData m_categoryImagesData;
        protected int m_order;

        #endregion



        #region Accesser

        public int Order { get { return m_order; } }

        /// <summary>
        /// 用意されているサウンドの数を取得する
        /// </summary>
        public int NumberOfSound { get { return m_soundDictionay.Count; } }

        public string[] SoundNames { get { return m_soundDictionay.Keys.ToArray(); } }

        #endregion




        /// <summary>
        /// GetType() already returns the concrete subclass here. Both helpers therefore see the
        /// subclass's assembly and properties, even though they run in the base constructor.
        /// </summary>
        public RetroCategory()
        {
            GetCategoryImageData();
            GetSounds();
        }
        /// <summary>
        /// カテゴリーで使用するイメージデータの取得を行う
        /// </summary>
        private void GetCategoryImageData()
        {
            Type t;
            //カテゴリごとにアセンブリが違うため、自身の型からアセンブリを取得する
            t = GetType();

            List<string> names = new List<string>();
            foreach (string item in t.Assembly.GetManifestResourceNames())
            {
                // Only names with exactly four dot-separated parts are kept. The first segment is
                // cut off so that Bitmap(Type, string), which scopes the name by the type's
                // namespace, can resolve the rest; for example, "A.B.Normal.png" becomes
                // "B.Normal.png". Replace removes every occurrence of that segment followed by a
                // dot, not just the leading one.
                if (item.Split('.').Length == 4)
                    names.Add(item.Replace(item.Split('.').First() + ".", ""));

            }

            if (names.Count > 0)
                this.m_categoryImagesData = new CategoryImagesData(names);
        }

        /// <summary>
        /// 表示順序を決定する
        /// </summary>
        /// <param name="order"></param>
        public void SetOrder(int order)
        {
            this.m_order = order;
        }

        /// <summary>
        /// カテゴリーのImageを取得する
        /// </summary>
        /// <param name="kind">Imageの種類</param>
        /// <returns></returns>
        public Image GetCategoryImage(RetroHelper.RetroImageKind kind)
        {
            // Each call builds a new Bitmap that the caller owns. A kind with no matching resource
            // makes the dictionary lookup throw KeyNotFoundException.
            return new Bitmap(this.GetType(), m_categoryImagesData.GetImageData(kind));

        }
        /// <summary>
        /// 標準カテゴリータイトルを取得する
        /// </summary>
        /// <returns>カテゴリータイトル</returns>
        public Image GetCategoryTitleImage()
        {
            return new Bitmap(GetType(), m_categoryImagesData.GetCategoryTitleImageData());
        }
        /// <summary>
        /// スライダーのイメージを取得する
        /// </summary>
        /// <returns></returns>
        public Image GetCategorySliderSkinImage()
        {
            return new Bitmap(GetType(), m_categoryImagesData.GetSliderSkin());
        }

        /// <summary>
        /// 全てのサウンドの標準色のPictureBoxのイメージを取得
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, Image> GetSoundNormalImages()
        {
            Dictionary<string, Image> imageDic = new Dictionary<string, Image>();
            foreach (KeyValuePair<string, RetroSound> item in m_soundDictionay)
            {
                imageDic.Add(item.Key, item.Value.GetImage(this.GetType(), RetroHelper.RetroImageKind.Normal));
            }

            return imageDic;
        }

        public Image GetSoundImage(RetroHelper.RetroImageKind kind, string soundName)
        {
            // Unlike the other name-based getters, an unknown sound name yields null here instead
            // of a KeyNotFoundException.
            if (this.m_soundDictionay.ContainsKey(soundName))
                return this.m_soundDictionay[soundName].GetImage(this.GetType(), kind);
            else
                return null;
        }

        /// <summary>
        /// サウンドの名前を取得する
        /// </summary>
        /// <param name="index">index番目</param>
        /// <returns></returns>
        public string GetSoundName(int index)
        {
            // Copies the dictionary to an array on every call, so the index follows the
            // dictionary's enumeration order. An index outside 0 to NumberOfSound-1 throws
            // IndexOutOfRangeException.
            return this.m_soundDictionay.ToArray()[index].Key;
        }

        /// <summary>
        /// サウンドの背景Imageを取得する
        /// </summary>
        /// <param name="soundName">サウンドの名前</param>
        /// <returns></returns>
        public Image GetSoundBackground(string soundName)
        {
            return m_soundDictionay[soundName].GetBackgroundImage(this.GetType());
        }


        /// <summary>
        /// Animationに必要なデータを取得する
        /// </summary>
        /// <param name="soundName"></param>
        /// <returns></returns>
        public RetroHelper.SoundAnimationData GetSoundAnimationData(string soundName)
        {
            Type type = GetType();
            // Both RetroSound calls receive the concrete subclass type, as the image getters do.
            return new RetroHelper.SoundAnimationData(
                this.m_soundDictionay[soundName].GetAnimationImage(type),
                this.m_soundDictionay[soundName].GetAnimationLocation(type));
        }


        /// <summary>
        /// サウンドの情報を取得する
        /// </summary>
        /// <param name="soundName">サウンドの名前</param>
        /// <returns></returns>
        public RetroHelper.SoundPatchData GetSoundPatchData(string soundName)
        {
            return this.m_soundDictionay[soundName].SoundPatchData;
        }

        /// <summary>
        /// 用意されているサウンド一覧を取得する
        /// </summary>
        protected void GetSounds()
        {
            // Recreated on each call, so running GetSounds again discards the earlier entries.
            m_soundDictionay = new Dictionary<string, RetroSound>();

            //自身の型を取得する
            Type type = GetType();

            //プロパティ一覧を取得し、
            foreach (var prop in type.GetProperties())
            {
                //型がRetroSoundのもの
                if (prop.PropertyType.Name != "RetroSound") continue;
                //取得したプロパティ一覧から自身で指定したカスタム属性を取得する。
                RetroSoundAttribute attr = prop.GetCustomAttributes(false).Single(item => item is RetroSoundAttribute) as RetroSoundAttribute;

                //自身で指定したカスタム属性がNullじゃない場合のみ
                if (attr == null) continue;

                // The key is added first, so a duplicate attribute name throws ArgumentException
                // before the property is set. The catch shows the exception text in a MessageBox
                // and the loop moves on. As a result, only the first property with a given name is
                // registered and assigned a RetroSound.
                try
                {
                    //とりあえずm_soundDictionayのKeyに属性に指定した名前を入れておく
                    //重複していた場合はExceptionが出るため、どんな属性が指定されていたのかOutputされるはず
                    m_soundDictionay.Add(attr.Name, null);

                    //型とカスタム属性のデータからRetroSoundインスタンスを生成し自身に格納する
                    prop.SetValue(this, new RetroSound(type, attr.Name, attr.Order), null);


                }
                catch (Exception er)
                {
                    MessageBox.Show(er.ToString());
                }
            }

            //m_soundDictionayを全て一時リストに格納
            List<KeyValuePair<string, RetroSound>> list = m_soundDictionay.ToList();
            //辞書リストをクリアにする
            m_soundDictionay.Clear();
            //Orderによってソート
            list.Sort((i1, i2) => i1.Value.Order - i2.Value.Order);
            //再び格納
            foreach (KeyValuePair<string, RetroSound> item in list)
            {
                m_soundDictionay.Add(item.Key, item.Value);
            }
        }



















        /// <summary>
        /// カテゴリーImage保存用クラス
        /// </summary>
        protected class CategoryImagesData
        {
            /// <summary>
            /// Maps each of the four image kinds to the resource name the constructor found for it.
            /// </summary>
            private Dictionary<RetroHelper.RetroImageKind, string> m_imageStrDictionary;
            /// <summary>
            /// Both names stay string.Empty when no matching name is given, and a later match
            /// overwrites an earlier one.
            /// </summary>
            private string m_categoryTitleImageName = string.Empty;
            private string m_sliderSkinName = string.Empty;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="nameList">ファイルのリスト</param>
            public CategoryImagesData(List<string> nameList)
            {
                m_imageStrDictionary = new Dictionary<RetroHelper.RetroImageKind, string>();

                foreach (string item in nameList)
                {
                    // The checks run in this order and stop at the first match, and names matching
                    // none are ignored. A second name for the same image kind makes Add throw
                    // ArgumentException. Contains is case-sensitive, so "normal.png" is skipped.
                    if (item.Contains("Normal.png"))
                        m_imageStrDictionary.Add(RetroHelper.RetroImageKind.Normal, item);
                    else if (item.Contains("Hover.png"))
                        m_imageStrDictionary.Add(RetroHelper.RetroImageKind.Hover, item);
                    else if (item.Contains("Select.png"))
                        m_imageStrDictionary.Add(RetroHelper.RetroImageKind.Select, item);
                    else if (item.Contains("Dark.png"))
                        m_imageStrDictionary.Add(RetroHelper.RetroImageKind.Dark, item);
                    else if (item.Contains("Title.png"))
                        m_categoryTitleImageName = item;
                    else if (item.Contains("SliderSkin.png"))
                        m_sliderSkinName = item;
                }
            }


            /// <summary>
            /// 登録しているカテゴリーのImageのリソース名を取得する
            /// </summary>
            /// <param name="kind">Imageの種類</param>
            /// <returns></returns>
            public string GetImageData(RetroHelper.RetroImageKind kind)
            {
                return m_imageStrDictionary[kind];
            }

            /// <summary>
            /// カテゴリータイトルのImageリソース名を取得する
            /// </summary>
            /// <returns></returns>
            public string GetCategoryTitleImageData()
            {
                return m_categoryTitleImageName;
            }

            public string GetSliderSkin()
            {
                return m_sliderSkinName;
            }
        }
    }
}
