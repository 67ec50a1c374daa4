/*
 * Loads skins from a resource assembly in an AddOns folder next to the entry executable. Each skin
 * has a background image and Normal, Hover and Select button images. GetSkinNameList derives
 * ordered skin names from resource names, and the constructor creates one SkinData per name and
 * assigns streams to it by matching names. GetCurrentSkin and GetCurrentTsugiButtonImages decode
 * the kept streams into new bitmaps, falling back to the first skin on any exception. GetSkinName
 * maps a 1-based index to a name in the order of the dictionary's keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Retro.Managing
{
    public class SkinManager
    {
        #region 変数
        /// <summary>
        /// Owned here: GetCurrentSkin disposes the previous image before decoding the next.
        /// </summary>
        private Image m_currentSkinImage;
        private Dictionary<string, SkinData> m_skinDataDic;
        #endregion

        /// <summary>
        /// スキンの名前取得
        /// </summary>
        /// <returns>スキンの名前の一覧</returns>
        public static List<string> GetSkinNameList()
        {
            // 変数確保
            List<string> skinNameList = new List<string>();

            // スキン管理
            string addonsDirectory = Assembly.GetEntryAssembly().Location.Replace(Assembly.GetEntryAssembly().Location.Split(Path.DirectorySeparatorChar).Last(), @"AddOns");
            // The folder is the entry assembly's path with its file name replaced by "AddOns". For
            // example, a path ending in \App\Retro.exe becomes \App\AddOns.
            if (Directory.Exists(addonsDirectory))
            {
                foreach (string file in Directory.GetFiles(addonsDirectory))
                {
                    // とりあえずスキンファイルを開く
                    if (file.Contains(@"DLC_Skins"))
                    {
                        // The method returns inside this branch, so only the first file whose path
                        // contains "DLC_Skins" is read.
                        Assembly skinAssembly = Assembly.LoadFile(file);
                        foreach (string s in skinAssembly.GetManifestResourceNames())
                        {
                            if (s.Contains(@".Skins."))
                            {
                                // The skin name is the dot-separated part just before the index
                                // GetStrSplitIndex gives for "png".
                                skinNameList.Add(s.Split('.')[Helper.RetroHelper.GetStrSplitIndex(s, "png", new char[] { '.' }) - 1]);
                            }
                        }

                        // スキンを指定した順に並び変える
                        skinNameList.Sort((s1, s2) => { return int.Parse(s1.Split('_').First()) - int.Parse(s2.Split('_').First()); });
                        // The list is first sorted by the integer before the first underscore,
                        // then that prefix and its underscore are removed. For example, "2_Blue"
                        // and "1_Red" become "Red" and "Blue", in that order. A name without a
                        // numeric prefix makes int.Parse throw.
                        List<string> discriptionList = new List<string>(skinNameList);
                        skinNameList.Clear();
                        foreach (string s in discriptionList)
                        {
                            // Replace removes every occurrence of the prefix with its underscore,
                            // not only the leading one.
                            skinNameList.Add(s.Replace(s.Split('_').First() + "_", ""));
                        }

                        // 受け渡し
                        return skinNameList;
                    }
                }
            }

            // Null when the folder or a skin assembly is absent. The constructor iterates this
            // result, so it needs one present.
            return null;
        }

        #region アクセサ
        public Image CurrentSkinImage { get { return m_currentSkinImage; } }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SkinManager()
        {
            m_skinDataDic = new Dictionary<string, SkinData>();

            // スキン名をキーにして初期化
            foreach (string s in GetSkinNameList())
            {
                // Add throws if two resources give the same name once their prefixes are stripped.
                m_skinDataDic.Add(s, new SkinData());
            }

            // スキン管理
            string addonsDirectory = Assembly.GetEntryAssembly().Location.Replace(Assembly.GetEntryAssembly().Location.Split(Path.DirectorySeparatorChar).Last(), @"AddOns");
            if (Directory.Exists(addonsDirectory))
            {
                foreach (string file in Directory.GetFiles(addonsDirectory))
                {
                    // とりあえずスキンファイルを開く
                    if (file.Contains(@"DLC_Skins"))
                    {
                        // 概要：アセンブリ内を検索して、条件にマッチしたディレクトリ内の中のファイルをすべてマッチするスキンファイルに読み込む
                        Assembly skinAssembly = Assembly.LoadFile(file);

                        // アセンブリの内容を読み取る
                        foreach (string s in skinAssembly.GetManifestResourceNames())
                        {
                            // マッチングスキン名が含まれていたら
                            foreach (string str in m_skinDataDic.Keys.ToArray())
                            {
                                // The skin name must appear whole, with "_" or "." before it and
                                // "." after. So "Red" does not match a resource named "_DarkRed.".
                                if (s.Contains("_" + str + ".") || s.Contains("." + str + "."))
                                { 
                                    // ディレクトリがスキンだったら
                                    if (s.Contains(@".Skins."))
                                    {
                                        // The stream stays open in SkinData and is decoded again
                                        // on each GetCurrentSkin call.
                                        m_skinDataDic[str].SkinImageStream = skinAssembly.GetManifestResourceStream(s);
                                    }
                                    // ディレクトリがクリックボタンだったら
                                    else if (s.Contains(@"TsugiButtons."))
                                    {
                                        // The key is the name part before "png". Setting a key
                                        // other than the three preset ones adds a new entry, which
                                        // GetCurrentTsugiButtonImages then decodes as well.
                                        m_skinDataDic[str].SetTsugiButtonStream(s.Split('.')[Helper.RetroHelper.GetStrSplitIndex(s, "png", new char[] { '.' }) - 1], skinAssembly.GetManifestResourceStream(s));
                                    }

                                    // The break assigns each resource to at most one skin: the
                                    // first key its name holds whole, as "_Name." or ".Name.".
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 指定したスキンを取得、設定する
        /// </summary>
        /// <param name="skinName">スキンの名前</param>
        /// <returns>スキンの大きさをサイズで返す。</returns>
        public Size GetCurrentSkin(string skinName)
        {
            // Nothing draws the previous skin image once it is replaced.
            if (m_currentSkinImage != null) m_currentSkinImage.Dispose();
            try
            {
                // Any failure, such as an unknown name or a stream never set, falls back to the
                // first skin. Each call decodes the kept stream again from its start.
                m_skinDataDic[skinName].SkinImageStream.Position = 0;
                m_currentSkinImage = new Bitmap(m_skinDataDic[skinName].SkinImageStream);
            }
            catch(Exception)
            {
                // 指定したスキンが見つからなかった場合、とりあえずスキンの第一項目を返す
                m_skinDataDic.First().Value.SkinImageStream.Position = 0;
                // If the first skin's stream is also missing or unreadable, this throws to the
                // caller.
                m_currentSkinImage = new Bitmap(m_skinDataDic.First().Value.SkinImageStream);
            }
            // Returns the pixel size of the image just decoded, for either the requested skin or
            // the fallback.
            return m_currentSkinImage.Size;
        }

        /// <summary>
        /// 描画の際に必要な必要なメインフォームのスキンの画像データを取得する際に使用する
        /// </summary>
        /// <param name="skinName">スキンの名前</param>
        /// <returns>指定したスキン名の画像リスト</returns>
        public Dictionary<string, Image> GetCurrentTsugiButtonImages(string skinName)
        {
            Dictionary<string, Image> d = new Dictionary<string, Image>();
            try
            {
                foreach (KeyValuePair<string, Stream> pair in m_skinDataDic[skinName].tsugiButtonImageStreams)
                {
                    // A state whose stream was never set throws here, which sends this method to
                    // the fallback.
                    pair.Value.Position = 0;
                    // Keys are the state names. Each call builds new Bitmaps from the kept
                    // streams.
                    d.Add(pair.Key, new Bitmap(pair.Value));
                }
            }
            catch (Exception)
            {
                // 指定したスキンが見つからなかった場合、とりあえずスキンの第一項目を返す
                // The states already decoded for the requested skin are dropped.
                d.Clear();
                // If the first skin also has a state without a stream, this throws to the caller.
                foreach (KeyValuePair<string, Stream> pair in m_skinDataDic.First().Value.tsugiButtonImageStreams)
                {
                    pair.Value.Position = 0;
                    d.Add(pair.Key, new Bitmap(pair.Value));
                }
            }

            return d;
        }

        /// <summary>
        /// インデックスからスキンの名前を取得する
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>スキンの名前</returns>
        public string GetSkinName(int index)
        {
            try
            {
                // The index is 1-based, so 1 gives the first key. An index of 0, a negative index
                // or one past the end falls back to the first key.
                return m_skinDataDic.Keys.ToArray()[index - 1];
            }
            catch
            {
                // Throws if no skins were loaded at all.
                return m_skinDataDic.Keys.First();
            }
        }

        /// <summary>
        /// スキン情報を格納するクラス
        /// </summary>
        private class SkinData
        {
            #region 変数
            private Stream m_skin;
            private Dictionary<string, Stream> m_tsugiButtonStreamDic;
            #endregion

            #region アクセサ
            /// <summary>
            /// Holds the background image resource stream, which stays null until the constructor
            /// finds a matching resource.
            /// </summary>
            public Stream SkinImageStream { get { return m_skin; } set { m_skin = value; } }
            public Dictionary<string, Stream> tsugiButtonImageStreams { get { return m_tsugiButtonStreamDic; } }
            #endregion

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public SkinData()
            {
                // 要素を初期化し、ディレクトリから指定したデータを格納するためのDictionaryを初期化、要素をすべてnullにしておく。
                m_tsugiButtonStreamDic = new Dictionary<string, Stream>();
                // The three states are preset to null, so every skin lists them even when no
                // matching resource was found.
                m_tsugiButtonStreamDic.Add("Normal", null);
                m_tsugiButtonStreamDic.Add("Hover", null);
                m_tsugiButtonStreamDic.Add("Select", null);
            }

            /// <summary>
            /// String書式でstreamを指定するためのメソッド
            /// </summary>
            /// <param name="key">Normal、Hover、Selectの内どの状態のボタンなのか</param>
            /// <param name="data">スキン情報</param>
            public void SetTsugiButtonStream( string key, Stream data)
            {
                // The indexer adds a key that is missing instead of throwing.
                m_tsugiButtonStreamDic[key] = data;
            }
        }
    }
}
