/*
 * Sorts a list of image resource names into the console picture and the system-menu button images,
 * both later resolved relative to MainForm's type. A name containing "Console.png" sets the
 * console image. Other names containing "System" are grouped by the dot-separated segment before
 * "png" into SystemMenuButtonsData objects, each holding one resource name per RetroImageKind.
 * Names matching neither are ignored.
 */
using Retro.Helper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Retro.Data
{
    public class RetroImagesData
    {
        #region Field

        private string m_console;

        private Dictionary<string, SystemMenuButtonsData> m_systemMenuButtonDictionary;
        #endregion



        #region Accesser
        /// <summary>
        /// Loads a new Bitmap on every read, so each caller gets its own copy.
        /// </summary>
        public Image ConsoleImage { get { return new Bitmap(typeof(MainForm), m_console); } }

        public Dictionary<string, SystemMenuButtonsData> SystemMenuButtonDictionary { get { return m_systemMenuButtonDictionary; } }
        #endregion

        public RetroImagesData(List<string> imageNameList)
        {
            m_systemMenuButtonDictionary = new Dictionary<string, SystemMenuButtonsData>();

            foreach (string item in imageNameList)
            {
                // The console check comes first, so a name containing both "Console.png" and
                // "System" counts only as the console image.
                if (item.Contains("Console.png"))
                    m_console = item;
                else if (item.Contains("System"))
                    SetSystemMenuButtonsData(item);
            }
        }

        /// <summary>
        /// System Menu ButtonsのImageデータをセットする
        /// </summary>
        /// <param name="name"></param>
        private void SetSystemMenuButtonsData(string name)
        {
            //名前を"."で分割し、"."で分割した時のpngの1つ前のデータを取得する
            //例 : MainForm.SystemMenuButton.Help.Normal.png だったらpngの1つ前のデータの"Normal"が返されます
            string kind = name.Split('.')[name.Split('.').ToList().IndexOf("png") - 1];
            // If no segment equals "png" exactly, IndexOf returns -1 and the index -2 throws
            // IndexOutOfRangeException. An entry is created the first time a key is seen.
            if (!m_systemMenuButtonDictionary.ContainsKey(kind))
            {
                m_systemMenuButtonDictionary.Add(kind, new SystemMenuButtonsData());
            }

            //Normal、Hover、Select、Darkにより分ける
            //それぞれのImage名をセットしていく
            if (name.Contains("Normal"))
            {
                // The kind is tested against the whole name in this order, so a name containing
                // "Normal" anywhere is filed as Normal. A name matching none of the four leaves
                // its entry empty.
                m_systemMenuButtonDictionary[kind].SetImageData(RetroHelper.RetroImageKind.Normal, name);
            }
            else if (name.Contains("Hover"))
            {
                m_systemMenuButtonDictionary[kind].SetImageData(RetroHelper.RetroImageKind.Hover, name);
            }
            else if (name.Contains("Select"))
            {
                m_systemMenuButtonDictionary[kind].SetImageData(RetroHelper.RetroImageKind.Select, name);
            }
            else if (name.Contains("Dark"))
            {
                m_systemMenuButtonDictionary[kind].SetImageData(RetroHelper.RetroImageKind.Dark, name);
            }
        }

    }

    public class SystemMenuButtonsData
    {
        #region Field
        Dictionary<RetroHelper.RetroImageKind, string> m_data;

        #endregion



        #region Constructor
        public SystemMenuButtonsData()
        {
            m_data = new Dictionary<RetroHelper.RetroImageKind, string>();
        }
        #endregion

        /// <summary>
        /// データをセットする
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="data"></param>
        public void SetImageData(RetroHelper.RetroImageKind kind, string data)
        {
            // A repeated kind overwrites the stored name, so the last one set wins.
            if (m_data.ContainsKey(kind))
            {
                m_data[kind] = data;
                return;
            }
            m_data.Add(kind, data);
        }

        /// <summary>
        /// データを取得する
        /// </summary>
        /// <param name="kind"></param>
        /// <returns></returns>
        public string GetImageData(RetroHelper.RetroImageKind kind)
        {
            // An unset kind yields string.Empty rather than throwing.
            if (m_data.ContainsKey(kind))
                return m_data[kind];
            else
                return string.Empty;
        }
    }
}
