/*
 * Draws the current category's sound icons into fixed screen slots and tracks which icon is
 * hovered and which is selected, swapping each icon between its Normal, Hover and Select images.
 * The constructor reads slot positions once from embedded marker bitmaps.
 * SetCurrentDrawNormalImges loads a category's icons and resets the state, and
 * SetCurrentScrollPosition shifts which icons sit in the slots. CheckHover, CheckSelect,
 * SetSelected and MovingSelectedSoundFromKey each update the icon dictionary and the parallel size
 * array together, pairing dictionary entries with array positions by enumeration order. Selecting
 * a sound also loads its background, exposed through Background and HasBackground.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using Retro.Helper;
using Retro.Data;

namespace Retro.Managing
{
    /// <summary>
    /// 音の画像の描画と選択状態を管理するクラス
    /// </summary>
    public class SoundManager
    {
        /// <summary>
        /// UI描画座標
        /// </summary>
        private Point[] m_drawLocationArray;

        /// <summary>
        /// 画像過度のアニメーションで使用する画像のサイズ
        /// </summary>
        private Size[] m_imageSizeArray;

        /// <summary>
        /// 現在表示している画像のDictionary
        /// </summary>
        private Dictionary<string, Image> m_currentDrawImages;

        /// <summary>
        /// ホバーと選択の状態
        /// </summary>
        private SelectionState m_selectionState;

        /// <summary>
        /// 現在選んでいる音
        /// </summary>
        public string CurrentSelectName
        {
            get
            {
                // Reads the select name held in m_selectionState, which every selection path below
                // writes.
                return m_selectionState.Select.Current;
            }
        }

        /// <summary>
        /// 選択している音の背景画像
        /// </summary>
        private Image m_background;

        /// <summary>
        /// 背景画像があるかどうか
        /// </summary>
        public bool HasBackground
        {
            get
            {
                if (m_background == null) return false;
                return true;
            }
        }

        /// <summary>
        /// m_backgroundの公開用
        /// </summary>
        public Image Background
        {
            get
            {
                return m_background;
            }
        }

        /// <summary>
        /// m_backgroundの公開用
        /// </summary>
        public System.Drawing.Size BackgroundSize
        {
            get
            {
                // Throws when no background is loaded, so check HasBackground first.
                return m_background.Size;
            }
        }

        /// <summary>
        /// ScrollManagerクラスからのスクロールデータ
        /// </summary>
        private int m_currentScrollPosition;

        /// <summary>
        /// コンストラクタ
        /// 全座標の配列とDictionaryとSelectionStateクラスのinstance作成
        /// </summary>
        public SoundManager()
        {
            // Slot positions come from resources in MainForm's assembly; each DrawPoint.Sound
            // resource is a marker bitmap whose size RetroHelper.SizeToPoint turns into that
            // slot's location.
            var type = typeof(MainForm);
            var dic = new Dictionary<int, Point>();
            foreach (string name in type.Assembly.GetManifestResourceNames())
            {
                // Drops the leading dot-separated segment so the Bitmap(Type, string) constructor
                // can resolve the rest relative to MainForm's namespace.
                string reName = name.Replace(name.Split('.').First() + ".", "");
                if (name.Contains("DrawPoint.Sound."))
                {
                    // The slot number is the segment just before png: for a name ending in
                    // Sound.3.png it is 3. A non-numeric segment makes int.Parse throw, and a
                    // repeated number makes dic.Add throw.
                    var slotNumber = int.Parse(reName.Split('.')[reName.Split('.').ToList().IndexOf("png") - 1]);
                    Point location;
                    // The bitmap is opened only to read its size and is disposed at once.
                    using (Bitmap bitmap = new Bitmap(type, reName)) location = RetroHelper.SizeToPoint(bitmap.Size);
                    // Every slot is moved up 10 pixels from the point taken from its marker.
                    location.Y = location.Y + -10;
                    dic.Add(slotNumber, location);
                }
            }
            // Only positions exist after construction; m_imageSizeArray stays null until
            // SetCurrentDrawNormalImges runs, so CheckHover must not be called before that.
            InitRectangleArray(dic);
            m_currentDrawImages = new Dictionary<string, Image>();
            m_selectionState = new SelectionState();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="dic">BGMとUIの描画座標が入ったDictionaryデータ</param>
        private void InitRectangleArray(Dictionary<int, Point> dic)
        {
            // Sorting by slot number makes array index i the i-th lowest slot and closes gaps:
            // slots 1, 2 and 5 become indexes 0, 1 and 2.
            m_drawLocationArray = new Point[dic.Count];
            List<KeyValuePair<int, Point>> list = dic.ToList();
            list.Sort((i1, i2) => i1.Key - i2.Key);
            for (int i = 0; i < m_drawLocationArray.Length; i++)
            {
                m_drawLocationArray[i] = list[i].Value;
            }
        }

        /// <summary>
        /// 一番初めに表示する通常時の画像を入れる
        /// </summary>
        /// <param name="dic">通常時の画像</param>
        public void SetCurrentDrawNormalImges(Dictionary<string, Image> dic)
        {
            // A newly loaded category starts with no hover and no selection.
            m_selectionState = new SelectionState();
            m_currentDrawImages.Clear();

            foreach (KeyValuePair<string, Image> pairs in dic)
            {
                m_currentDrawImages.Add(pairs.Key, pairs.Value);
            }
            // m_imageSizeArray[i] holds the size of the i-th entry in the dictionary's
            // enumeration; later methods find that index again with Keys.ToList().IndexOf, so both
            // must always be changed together.
            m_imageSizeArray = new Size[dic.Count];
            for (int i = 0; i < m_currentDrawImages.Count; i++)
            {
                m_imageSizeArray[i] = m_currentDrawImages.ToArray()[i].Value.Size;
            }

            // The previous category's background is disposed here, so HasBackground stays false
            // until a sound is selected again.
            if (m_background != null) m_background.Dispose();
            m_background = null;
        }

        /// <summary>
        /// 現在表示しているゲームの音の画像の描画
        /// </summary>
        /// <param name="graphics">MainFormで使ってるGraphics</param>
        public void DrawImages(Graphics graphics)
        {
            if (m_currentDrawImages != null)
            {
                // Nothing is drawn before a category has been loaded.
                if (m_currentDrawImages.Count == 0) return;
                var tempList = m_currentDrawImages.ToArray();
                // Slot i shows entry i + m_currentScrollPosition, and the loop stops when either
                // slots or entries run out. With 6 slots, 10 entries and a scroll position of 7,
                // slots 0 to 2 show entries 7 to 9 and the rest stay empty.
                for (int i = 0; i < m_drawLocationArray.Length && i + m_currentScrollPosition < m_currentDrawImages.Count; i++)
                {
                    // Each icon is drawn at its own current image size from m_imageSizeArray, not
                    // at a fixed slot size.
                    graphics.DrawImage(tempList[i + m_currentScrollPosition].Value, new Rectangle(m_drawLocationArray[i], m_imageSizeArray[i + m_currentScrollPosition]));
                }
            }
        }

        /// <summary>
        /// アイコンの上にマウスのポインタがあるかどうかのチェック
        /// </summary>
        /// <param name="mouse">Location.X,Locayion.Y</param>
        public void CheckHover(Point mouse, RetroCategory selectedCategory)
        {
            // Hover.Current is cleared before the hit test; it stays empty when no visible slot
            // contains the pointer, which leads into the restore step after the loop.
            m_selectionState.SetHoverData(string.Empty, false);

            // Only slots holding an entry at the current scroll position are tested, and the first
            // slot containing the pointer wins.
            for (int i = 0; i < m_drawLocationArray.Length && i + m_currentScrollPosition < m_imageSizeArray.Length; i++)
            {
                Rectangle rect = new Rectangle(m_drawLocationArray[i], m_imageSizeArray[i + m_currentScrollPosition]);
                if (rect.Contains(mouse))
                {
                    // Assumes the category's sound order matches the dictionary's order, since
                    // position i + m_currentScrollPosition is used for both the name and the size
                    // array.
                    m_selectionState.SetHoverData(selectedCategory.GetSoundName(i + m_currentScrollPosition), false);
                    // The selected icon keeps its Select image: hovering it counts as hovering
                    // nothing, and the block after the loop then restores the icon hovered before.
                    if (m_selectionState.IsSame(SelectionState.Condition.HoverSelectCurrent))
                    {
                        m_selectionState.SetHoverData(string.Empty, false);
                        break;
                    }
                    if (m_currentDrawImages.ContainsKey(m_selectionState.Hover.Current))
                    {
                        m_currentDrawImages[m_selectionState.Hover.Current] = selectedCategory.GetSoundImage(RetroHelper.RetroImageKind.Hover, m_selectionState.Hover.Current);
                        m_imageSizeArray[i + m_currentScrollPosition] = m_currentDrawImages[m_selectionState.Hover.Current].Size;
                    }
                    // When the pointer has moved to a different icon, the old one returns to
                    // Normal, unless it is the selected icon, which must keep its Select image.
                    if (!m_selectionState.IsSame(SelectionState.Condition.HoverCurrentBefore))
                    {
                        if (m_selectionState.Hover.Before != string.Empty)
                        {
                            if (!m_selectionState.IsSame(SelectionState.Condition.HoverBeforeSelectCurrent))
                            {
                                m_currentDrawImages[m_selectionState.Hover.Before] = selectedCategory.GetSoundImage(RetroHelper.RetroImageKind.Normal, m_selectionState.Hover.Before);
                                m_imageSizeArray[m_currentDrawImages.Keys.ToList().IndexOf(m_selectionState.Hover.Before)] = m_currentDrawImages[m_selectionState.Hover.Before].Size;
                            }
                        }
                    }
                    m_selectionState.SetHoverData(m_selectionState.Hover.Current, true);
                    break;
                }
            }
            // Pointer over no icon or over the selected one: the previously hovered icon goes back
            // to Normal unless it is the selection.
            if (m_selectionState.Hover.Current == string.Empty)
            {
                if (m_selectionState.Hover.Before != string.Empty)
                {
                    if (!m_selectionState.IsSame(SelectionState.Condition.HoverBeforeSelectCurrent))
                    {
                        m_currentDrawImages[m_selectionState.Hover.Before] = selectedCategory.GetSoundImage(RetroHelper.RetroImageKind.Normal, m_selectionState.Hover.Before);
                        m_imageSizeArray[m_currentDrawImages.Keys.ToList().IndexOf(m_selectionState.Hover.Before)] = m_currentDrawImages[m_selectionState.Hover.Before].Size;
                        m_selectionState.SetHoverData(string.Empty, true);
                    }
                }
            }
        }

        /// <summary>
        /// 選択されているものに対しての処理
        /// </summary>
        /// <param name="selectedCategory">現在選んでいるカテゴリ</param>
        /// <returns>選択が変わったかどうか</returns>
        public bool CheckSelect(RetroCategory selectedCategory)
        {
            // A click changes anything only when an icon is hovered and it is not already
            // selected; otherwise false is returned and no state changes.
            if (m_selectionState.Hover.Current != string.Empty)
            {
                if (!m_selectionState.IsSame(SelectionState.Condition.HoverSelectCurrent))
                {
                    // Hover is cleared because the clicked icon now shows its Select image instead
                    // of its Hover image.
                    m_selectionState.SetSelectData(m_selectionState.Hover.Current, false);
                    m_selectionState.SetHoverData(string.Empty, false);
                    m_currentDrawImages[m_selectionState.Select.Current] = selectedCategory.GetSoundImage(RetroHelper.RetroImageKind.Select, m_selectionState.Select.Current);
                    m_imageSizeArray[m_currentDrawImages.Keys.ToList().IndexOf(m_selectionState.Select.Current)] = m_currentDrawImages[m_selectionState.Select.Current].Size;
                    // Any earlier, different selection is reset to its Normal image.
                    if (m_selectionState.Select.Before != string.Empty)
                    {
                        if (!m_selectionState.IsSame(SelectionState.Condition.SelectCurrentBefore))
                        {
                            m_currentDrawImages[m_selectionState.Select.Before] = selectedCategory.GetSoundImage(RetroHelper.RetroImageKind.Normal, m_selectionState.Select.Before);
                            m_imageSizeArray[m_currentDrawImages.Keys.ToList().IndexOf(m_selectionState.Select.Before)] = m_currentDrawImages[m_selectionState.Select.Before].Size;
                        }
                    }
                    // Each new selection loads that sound's background from the category.
                    m_background = selectedCategory.GetSoundBackground(m_selectionState.Select.Current);
                    m_selectionState.SetSelectData(m_selectionState.Select.Current, true);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// これはパッチを読み込んだときの処理
        /// </summary>
        /// <param name="selectedCategory">現在選んでいるカテゴリ</param>
        /// <param name="soundFromLoadPatch">読み込んだ音名</param>
        public void SetSelected(RetroCategory selectedCategory, string soundFromLoadPatch)
        {
            // Same steps as CheckSelect without needing a hover. soundFromLoadPatch must already
            // be a key of m_currentDrawImages: otherwise the indexer adds it and IndexOf returns
            // -1, which is out of range for m_imageSizeArray.
            m_selectionState.SetSelectData(soundFromLoadPatch, false);
            m_selectionState.SetHoverData(string.Empty, false);
            m_currentDrawImages[m_selectionState.Select.Current] = selectedCategory.GetSoundImage(RetroHelper.RetroImageKind.Select, m_selectionState.Select.Current);
            m_imageSizeArray[m_currentDrawImages.Keys.ToList().IndexOf(m_selectionState.Select.Current)] = m_currentDrawImages[m_selectionState.Select.Current].Size;
            if (m_selectionState.Select.Before != string.Empty)
            {
                if (!m_selectionState.IsSame(SelectionState.Condition.SelectCurrentBefore))
                {
                    m_currentDrawImages[m_selectionState.Select.Before] = selectedCategory.GetSoundImage(RetroHelper.RetroImageKind.Normal, m_selectionState.Select.Before);
                    m_imageSizeArray[m_currentDrawImages.Keys.ToList().IndexOf(m_selectionState.Select.Before)] = m_currentDrawImages[m_selectionState.Select.Before].Size;
                }
            }
            m_background = selectedCategory.GetSoundBackground(m_selectionState.Select.Current);
            m_selectionState.SetSelectData(m_selectionState.Select.Current, true);
        }

        /// <summary>
        /// 現在表示している行をScrollManagerから受け取る
        /// </summary>
        /// <param name="currentScrollPosition">スクロールの位置</param>
        public void SetCurrentScrollPosition(int currentScrollPosition)
        {
            // DrawImages and CheckHover use this as the number of entries skipped before the first
            // slot.
            m_currentScrollPosition = currentScrollPosition;
        }

        /// <summary>
        /// 矢印キーでの選択されている音を移動
        /// </summary>
        /// <param name="isPositive">+かどうか</param>
        /// <returns>成功したかどうか</returns>
        public bool MovingSelectedSoundFromKey(bool isPositive, RetroCategory selectedCategory)
        {
            int index = 0;
            // With no selection, a positive move picks the first sound and a negative move picks
            // the last.
            if (m_selectionState.Select.Current == string.Empty)
            {
                if (isPositive)
                {
                    index = selectedCategory.SoundNames.ToList().IndexOf(selectedCategory.SoundNames.First());
                }
                else
                {
                    index = selectedCategory.SoundNames.ToList().IndexOf(selectedCategory.SoundNames.Last());
                }
            }
            else
            {
                // From an existing selection the index moves by one, and stepping past either end
                // returns false with the selection unchanged. With 5 sounds and the selection at
                // index 4, a positive move gives 5, equal to Length, so false is returned.
                index = selectedCategory.SoundNames.ToList().IndexOf(m_selectionState.Select.Current);
                if (isPositive) index++;
                else index--;

                if (index == -1 || index == selectedCategory.SoundNames.Length)
                {
                    return false;
                }
            }
            // From here the steps match CheckSelect: mark the new selection, reset the old one to
            // Normal, load the background and commit.
            m_selectionState.SetSelectData(selectedCategory.SoundNames[index], false);
            m_selectionState.SetHoverData(string.Empty, false);
            m_currentDrawImages[m_selectionState.Select.Current] = selectedCategory.GetSoundImage(RetroHelper.RetroImageKind.Select, m_selectionState.Select.Current);
            m_imageSizeArray[m_currentDrawImages.Keys.ToList().IndexOf(m_selectionState.Select.Current)] = m_currentDrawImages[m_selectionState.Select.Current].Size;
            if (m_selectionState.Select.Before != string.Empty)
            {
                if (!m_selectionState.IsSame(SelectionState.Condition.SelectCurrentBefore))
                {
                    m_currentDrawImages[m_selectionState.Select.Before] = selectedCategory.GetSoundImage(RetroHelper.RetroImageKind.Normal, m_selectionState.Select.Before);
                    m_imageSizeArray[m_currentDrawImages.Keys.ToList().IndexOf(m_selectionState.Select.Before)] = m_currentDrawImages[m_selectionState.Select.Before].Size;
                }
            }
            m_background = selectedCategory.GetSoundBackground(m_selectionState.Select.Current);
            m_selectionState.SetSelectData(m_selectionState.Select.Current, true);
            return true;
        }
    }
}
