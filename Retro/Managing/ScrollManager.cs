/*
 * Keeps one scroll offset for the category button row and one for each category's sound row, and
 * raises an event with the offset after each scroll. The number of visible buttons comes from
 * counting manifest resources in the MainForm assembly whose names contain a category or sound
 * marker. Each ScrollManagingItem gets a maximum offset equal to the item count minus the visible
 * count, and its state stops the offset from leaving 0 to that maximum. The Simulate methods step
 * an offset until a chosen name falls inside the visible window, bringing a selection into view.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Retro.Managing
{
    public class ScrollManager
    {
        #region デリゲート,イベント宣言
        /// <summary>
        /// Both events use this signature, passing the offset after the scroll.
        /// </summary>
        public delegate void ScrollingSoundEventHandler(uint position);     // サウンドがスクロールされたら
        public event ScrollingSoundEventHandler ScrollingSound;
        public event ScrollingSoundEventHandler ScrollingCategory;          // カテゴリーがスクロールされたら
        #endregion

        #region プロパティ
        /// <summary>
        /// Tells callers in which directions the category row can currently move.
        /// </summary>
        public Helper.RetroHelper.ScrollState CategoryScrollState { get { return m_managingCategoryScroll.State;} }
        #endregion

        #region 変数
        /// <summary>
        /// Its maximum offset is the category count minus the visible count. For example, 12
        /// categories with 5 visible give a maximum of 7, and 5 or fewer categories give an item
        /// that cannot scroll.
        /// </summary>
        private ScrollManagingItem m_managingCategoryScroll;
        /// <summary>
        /// Keyed by category name. AddManagingItemOfSound must run for a category before any scroll
        /// or position call for it, or the lookup throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, ScrollManagingItem> m_managingItemOfSoundDictionary;
        /// <summary>
        /// Counted once from resource names in the constructor. It is also the width of the window
        /// the Simulate methods check.
        /// </summary>
        private int m_numOfCategoryDisplaying;
        private int m_numOfSoundDisplaing;
        #endregion

        /// <summary>
        /// 管理するカテゴリーの数を取得させ、初期化
        /// </summary>
        /// <param name="numOfCategory">管理するカテゴリーの数</param>
        public ScrollManager(int numOfCategory)
        {
            // 初期化
            m_managingItemOfSoundDictionary = new Dictionary<string, ScrollManagingItem>();
            
            // 表示されているカテゴリー、サウンドの個数をアセンブリから読み取る
            SetNumberOfDisplaying();
            
            // maxがここで決まる感じで
            m_managingCategoryScroll = new ScrollManagingItem(numOfCategory - m_numOfCategoryDisplaying);
        }
        
        /// <summary>
        /// 現在画面に表示されてるカテゴリー、サウンドの個数をアセンブリよりセットする
        /// </summary>
        private void SetNumberOfDisplaying()
        {
            // 表示個数のリストをセットする
            foreach (string resourcesName in typeof(MainForm).Assembly.GetManifestResourceNames())
            {
                // 表示されているカテゴリーの数を読み取る。カテゴリーボタンの座標を指定したファイルを開き、内容物を数える
                if (resourcesName.Contains(@"DrawPoint.Category"))
                { ++ m_numOfCategoryDisplaying; }

                // 表示されているサウンドの数を読み取る。サウンドボタンの座標を指定したファイルを開き、内容物を数える
                else if (resourcesName.Contains(@"DrawPoint.Sound"))
                { ++ m_numOfSoundDisplaing; }
            }
        }

        /// <summary>
        /// カテゴリーに属しているサウンドを管理するクラスを追加する
        /// </summary>
        /// <param name="categoryName">カテゴリーの名前</param>
        /// <param name="numOfSound">カテゴリーに所属しているサウンドの数</param>
        public void AddManagingItemOfSound(string categoryName, int numOfSound)
        {
            // Add throws on a duplicate category name. For example, 20 sounds with 8 visible allow
            // offsets 0 to 12.
            m_managingItemOfSoundDictionary.Add(categoryName, new ScrollManagingItem(numOfSound - m_numOfSoundDisplaing));
        }

        /// <summary>
        /// サウンドをスクロールさせる
        /// </summary>
        /// <param name="categoryName">スクロールするカテゴリー名</param>
        public void SoundScrollingPositive(string categoryName)
        {
            // At an end, Scrolling leaves the offset unchanged, but the event still fires with
            // that unchanged value.
            m_managingItemOfSoundDictionary[categoryName].Scrolling(true);
            if (ScrollingSound != null) { ScrollingSound(m_managingItemOfSoundDictionary[categoryName].CurrentScrollPosition); }
        }

        /// <summary>
        ///サウンドをスクロールさせる
        /// </summary>
        /// <param name="categoryName">スクロールするカテゴリー名</param>
        public void SoundScrollingNegative(string categoryName)
        {
            m_managingItemOfSoundDictionary[categoryName].Scrolling(false);
            if (ScrollingSound != null) { ScrollingSound(m_managingItemOfSoundDictionary[categoryName].CurrentScrollPosition); }
        }

        /// <summary>
        /// 指定したカテゴリーのスクロール位置を返す
        /// </summary>
        /// <param name="categoryName">現在スクロール中のカテゴリー</param>
        /// <returns>指定したカテゴリーのスクロール位置</returns>
        public uint GetSoundCurrentScrollPosition(string categoryName)
        {
            return m_managingItemOfSoundDictionary[categoryName].CurrentScrollPosition;
        }

        /// <summary>
        /// カテゴリーをスクロールさせる
        /// </summary>
        public void CategoryScrollingPositive()
        {
            m_managingCategoryScroll.Scrolling(true);
            // Fires even when the offset did not change.
            if (ScrollingCategory != null) { ScrollingCategory(m_managingCategoryScroll.CurrentScrollPosition);  }
        }

        /// <summary>
        /// カテゴリーをスクロールさせる
        /// </summary>
        public void CategorScrollingNegative()
        {
            m_managingCategoryScroll.Scrolling(false);
            if (ScrollingCategory != null) { ScrollingCategory(m_managingCategoryScroll.CurrentScrollPosition); }
        }

        /// <summary>
        /// カテゴリーの現在のスクロール位置を返す
        /// </summary>
        /// <returns></returns>
        public uint GetCategoryCurrentScrollPosition()
        {
            return m_managingCategoryScroll.CurrentScrollPosition;
        }

        /// <summary>
        /// カテゴリーのスクロールを擬似的に至る所までスクロールさせ、表示されているカテゴリーの名前と一致したら終了するメソッド
        /// </summary>
        /// <param name="selectedCategoryName">選択中のカテゴリーの名前</param>
        /// <param name="categoryNames">カテゴリーの名前の一覧（先頭にAll、各カテゴリー名、末尾にEffectで一覧を作る）</param>
        /// <param name="isPositive">スクロールダウンだったらtrue、アップだったらfalse</param>
        public void SimulateCategoryScrolling(string selectedCategoryName, string[] categoryNames, bool isPositive)
        {
            // カテゴリーボタンのスクロールを50回する。50回に理由はない。とりあえずループ回数抑止
            for (int i = 0; i < 50; i ++)
            {
                // Checks the visible window, from categoryNames[offset] to categoryNames[offset +
                // visible − 1], so the array needs at least offset + visible entries.
                for (int j = 0; j < m_numOfCategoryDisplaying; j++)
                {
                    if (selectedCategoryName == categoryNames[j + m_managingCategoryScroll.CurrentScrollPosition]) { return; } // カテゴリーの名前が一致したら終了
                }
                // Once an end is reached, further calls leave the offset in place, so the
                // remaining passes just recheck the same window.
                m_managingCategoryScroll.Scrolling(isPositive);
            }

            // 50回してもカテゴリー名が一致しなかったらアルゴリズムを逆行してスクロールさせる
            while (true)
            {
                // Sweeps the other way. This loop ends only on a match, so selectedCategoryName
                // has to be reachable in some window of categoryNames.
                for (int j = 0; j < m_numOfCategoryDisplaying; j++)
                {
                    if (selectedCategoryName == categoryNames[j + m_managingCategoryScroll.CurrentScrollPosition]) { return; } // カテゴリーの名前が一致したら終了
                }
                // For example, with 5 visible, a maximum of 7, offset 0, the target at index 9 and
                // isPositive false: the first loop stays at 0 for all 50 passes, then this loop
                // scrolls down to offset 5, whose window 5–9 holds the target.
                m_managingCategoryScroll.Scrolling(!isPositive);
            }
        }

        /// <summary>
        /// サウンドのスクロールを擬似的に至る所までスクロールさせ、表示されているサウンド名と一致したら終了するメソッド
        /// </summary>
        /// <param name="selectedCategoryName">カテゴリー名</param>
        /// <param name="selectedSoundName">サウンド名、サウンドがなかったらEmpty</param>
        /// <param name="selectedCategorySoundNames">サウンドの名前の一覧</param>
        /// <param name="isPositive">スクロールダウンだったらtrue、アップだったらfalse</param>
        public void SimulateSoundScrolling(string selectedCategoryName, string selectedSoundName, string[] selectedCategorySoundNames, bool isPositive)
        {
            // サウンドの名前がなかったら終了
            if (selectedSoundName == String.Empty) { return; }

            while (true)
            {
                for (int i = 0; i < m_numOfSoundDisplaing; i++)
                {
                    // Same window rule as for categories: names from the current offset up to
                    // offset + visible − 1 are compared.
                    if (selectedSoundName == selectedCategorySoundNames[i + m_managingItemOfSoundDictionary[selectedCategoryName].CurrentScrollPosition]) { return; } // サウンドの名前が一致したら終了
                }
                // Scrolls one step per pass until the selected sound is inside the visible window.
                // At the end of the range the offset stays, and the sweep turns back.
                uint position = m_managingItemOfSoundDictionary[selectedCategoryName].CurrentScrollPosition;
                m_managingItemOfSoundDictionary[selectedCategoryName].Scrolling(isPositive);
                // An item that cannot scroll never changes offset, so the direction just flips
                // each pass. The selected sound then has to be in the first window.
                if (position == m_managingItemOfSoundDictionary[selectedCategoryName].CurrentScrollPosition) { isPositive = !isPositive; }
            }
        }
    }

    /// <summary>
    /// 一つのスクロール位置と現在最大でどのポジションまでスクロールできるのかを管理するクラス
    /// </summary>
    class ScrollManagingItem
    {
        #region 変数
        /// <summary>
        /// The highest offset allowed, or 0 when the item cannot scroll.
        /// </summary>
        private uint                m_scrollableNumber;
        private bool                m_bScrollable;
        /// <summary>
        /// Unsigned. The state check in Scrolling is what keeps it from going below zero.
        /// </summary>
        private uint                m_currentScrollPosition;
        /// <summary>
        /// Positive at offset 0, Negative at the maximum, Both in between, and CanNot when the item
        /// is not scrollable.
        /// </summary>
        private Helper.RetroHelper.ScrollState  m_state;
        #endregion

        #region プロパティ
        public bool IsScrollable { get { return m_bScrollable; } }
        public uint CurrentScrollPosition { get { return m_currentScrollPosition; } }
        public Helper.RetroHelper.ScrollState State { get { return m_state; } }
        #endregion
        
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="scrollableNum">現在の最大のスクロール数（現在選択中の次に表示されるインデックス、つまり末端で止まっている状態）</param>
        public ScrollManagingItem(int scrollableNum)
        {
            m_currentScrollPosition = 0;
            // Zero or a negative count means the items fit on screen. The item is then fixed with
            // state CanNot, and Scrolling does nothing.
            if (scrollableNum > 0)
            {
                m_scrollableNumber = (uint)scrollableNum;
                m_bScrollable = true;
                m_state = Helper.RetroHelper.ScrollState.Positive;
            }
            else
            {
                m_scrollableNumber = 0;
                m_bScrollable = false;
                m_state = Helper.RetroHelper.ScrollState.CanNot;
            }
        }

        /// <summary>
        /// スクロールを管理する
        /// </summary>
        /// <param name="IsPositive">スクロールダウンの時trueアップの時false</param>
        public void Scrolling(bool IsPositive)
        {
            if (m_bScrollable)
            {
                if (IsPositive)
                {
                    // At the maximum the state is Negative, which blocks any further increment.
                    if (m_state == Helper.RetroHelper.ScrollState.Positive || m_state == Helper.RetroHelper.ScrollState.Both)
                    { ++m_currentScrollPosition; }
                }
                else
                {
                    // At 0 the state is Positive, which blocks the decrement, so the unsigned
                    // value never wraps.
                    if (m_state == Helper.RetroHelper.ScrollState.Negative || m_state == Helper.RetroHelper.ScrollState.Both)
                    { --m_currentScrollPosition; }
                }

                // The state is recomputed from the position after every move. With a maximum of 3,
                // offset 0 gives Positive, 1 and 2 give Both, and 3 gives Negative.
                if (m_currentScrollPosition == 0)
                { m_state = Helper.RetroHelper.ScrollState.Positive; }
                else if (m_currentScrollPosition == m_scrollableNumber)
                { m_state = Helper.RetroHelper.ScrollState.Negative; }
                else
                { m_state = Helper.RetroHelper.ScrollState.Both; }
            }
        }
    }
}
