/*
 * Collects the resources for one named sound from the assembly of a given type. The constructor
 * scans the manifest resource names for "Resources.<name>.": each PNG name is stored in a
 * SoundImageData by the segment before "png", and a ".patch" resource is read into a
 * SoundPatchData with its synth name. The Get...Image methods and GetAnimationLocation create
 * bitmaps on demand from the stored names, relative to the same type's namespace.
 * GetAnimationLocation takes its point from an image's size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Retro.Helper;
using System.IO;
using System.Reflection;
using tsugiSynth;

namespace Retro.Data
{
    public class RetroSound
    {
        //使用されるリソースの名前
        private string m_name;
        /// <summary>
        /// Order value passed through unchanged to the Order property.
        /// </summary>
        private int m_order;

        //Not Use Age Resources
        private SoundImageData m_notUseAgeSoundImageData;

        /// <summary>
        /// Stays null when no ".patch" resource is found; when there are several, the last one
        /// scanned is kept.
        /// </summary>
        private RetroHelper.SoundPatchData m_soundPatchData;

        public RetroHelper.SoundPatchData SoundPatchData
        {
            get
            {
                return m_soundPatchData;
            }
        }

        public int Order
        {
            get
            {
                return m_order;
            }
        }

        /// <summary>
        /// コンストラクタ、イメージデータを取得して、プロパティをセットする
        /// </summary>
        /// <param name="name"></param>
        public RetroSound(Type type, string name, int order)
        {
            m_name = name;
            m_order = order;

            // The scan runs in the constructor, so all names are known before any getter is
            // called.
            GetNotUseAgeResources(type);
        }

        /// <summary>
        /// 使用する画像リソース(NotUseAge)を取得、Dictionaryにセットし、SetImageで必要なものを取り出す
        /// </summary>
        private void GetNotUseAgeResources(Type type)
        {
            m_notUseAgeSoundImageData = new SoundImageData();

            //使用するサウンドのリソースだけ取得
            foreach (string resourceFullName in type.Assembly.GetManifestResourceNames())
            {
                // Drops the first dotted segment and its dot, so "A.B.C.png" becomes "B.C.png";
                // Bitmap(Type, string) and GetManifestResourceStream(Type, string) add the type's
                // namespace back.
                string resource = resourceFullName.Replace(resourceFullName.Split('.').First() + ".", "");

                // The match is on the full resource name, and it needs the sound name between
                // "Resources." and a dot.
                if (resourceFullName.Contains("Resources." + m_name + "."))
                {
                    if (resource.Contains(".png"))
                    {
                        SetImageResourceNames(resource);
                    }
                    else if (resource.Contains(".patch"))
                    {
                        // The stream is scoped to the type's namespace in the same way as the
                        // bitmaps.
                        GetSoundPatch(type.Assembly.GetManifestResourceStream(type, resource));
                    }
                }
            }
        }

        private void GetUseAgeImages(Type type)
        {
        }

        /// <summary>
        /// 画像リソースの名前要素から画像リソース名をセット
        /// </summary>
        /// <param name="resource"></param>
        private void SetImageResourceNames(string resource)
        {
            //画像リソースを構成する名前要素
            string ResourceParts = resource.Split('.')[resource.Split('.').ToList().IndexOf("png") - 1];

            // Names whose part matches no case are ignored; a later name with the same part
            // replaces the earlier one.
            switch (ResourceParts)
            {
                case "Normal":
                    m_notUseAgeSoundImageData.SetImageData(RetroHelper.RetroImageKind.Normal, resource);
                    break;

                case "Hover":
                    m_notUseAgeSoundImageData.SetImageData(RetroHelper.RetroImageKind.Hover, resource);
                    break;

                case "Select":
                    m_notUseAgeSoundImageData.SetImageData(RetroHelper.RetroImageKind.Select, resource);
                    break;

                case "Dark":
                    m_notUseAgeSoundImageData.SetImageData(RetroHelper.RetroImageKind.Dark, resource);
                    break;

                case "Anime":
                    m_notUseAgeSoundImageData.Anime = resource;
                    break;

                case "AnimeDrawPoint":
                    m_notUseAgeSoundImageData.AnimeLocation = resource;
                    break;

                case "Background":
                    m_notUseAgeSoundImageData.Background = resource;
                    break;
            }
        }

        private void GetSoundPatch(Stream data)
        {
            // The same stream is passed to Patch.GetSynthName and then stored in the patch data.
            m_soundPatchData = new RetroHelper.SoundPatchData(Patch.GetSynthName(data), data);
        }

        /// <summary>
        /// イメージデータ
        /// </summary>
        private class SoundImageData
        {
            /// <summary>
            /// Holds the names for the four button images, keyed by kind; the background, animation
            /// and animation-location names are kept in separate fields.
            /// </summary>
            private Dictionary<RetroHelper.RetroImageKind, string> m_imageDictionary;
            private string m_background;
            private string m_anime;
            private string m_animeDrawPoint;

            public string Background
            {
                get
                {
                    return m_background;
                }

                set
                {
                    m_background = value;
                }
            }

            public string Anime
            {
                get
                {
                    return m_anime;
                }

                set
                {
                    m_anime = value;
                }
            }

            public string AnimeLocation
            {
                get
                {
                    return m_animeDrawPoint;
                }

                set
                {
                    m_animeDrawPoint = value;
                }
            }

            public SoundImageData()
            {
                m_imageDictionary = new Dictionary<RetroHelper.RetroImageKind, string>();
            }

            /// <summary>
            /// Dictionaryにデータをセットする
            /// </summary>
            /// <param name="kind"></param>
            /// <param name="data"></param>
            public void SetImageData(RetroHelper.RetroImageKind kind, string data)
            {
                // A repeated kind overwrites the stored name instead of throwing, as Add alone
                // would.
                if (m_imageDictionary.ContainsKey(kind))
                    m_imageDictionary[kind] = data;
                else
                    m_imageDictionary.Add(kind, data);

            }

            /// <summary>
            /// Dictionaryからデータを取得する
            /// </summary>
            /// <param name="kind"></param>
            /// <returns></returns>
            public string GetImageData(RetroHelper.RetroImageKind kind)
            {
                if (m_imageDictionary.ContainsKey(kind))
                    return m_imageDictionary[kind];

                // A missing kind gives an empty string, which GetImage turns into null.
                return string.Empty;
            }
        }

        /// <summary>
        /// リソースから適切な画像を取得
        /// </summary>
        /// <param name="type"></param>
        /// <param name="kind"></param>
        /// <returns></returns>
        public Image GetImage(Type type, RetroHelper.RetroImageKind kind)
        {
            // Each call creates a new Bitmap, which the caller then owns.
            string imageData = m_notUseAgeSoundImageData.GetImageData(kind);

            if (!string.IsNullOrEmpty(imageData))
                return new Bitmap(type, imageData);

            return null;
        }

        /// <summary>
        /// 背景イメージを取得
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public Image GetBackgroundImage(Type type)
        {
            // Requires a "Background" PNG to have been found during the scan.
            return new Bitmap(type, m_notUseAgeSoundImageData.Background);
        }

        /// <summary>
        /// サウンドが再生されている時のアニメーション
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public Image GetAnimationImage(Type type)
        {
            // Requires an "Anime" PNG to have been found during the scan.
            return new Bitmap(type, m_notUseAgeSoundImageData.Anime);
        }

        /// <summary>
        /// アニメーションの出力座標
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public Point GetAnimationLocation(Type type)
        {
            // The position is the width and height of the "AnimeDrawPoint" image; that bitmap is
            // released once the point is read.
            using (Bitmap bitmap = new Bitmap(type, m_notUseAgeSoundImageData.AnimeLocation)) return bitmap.Size.SizeToPoint();
        }
    }
}
