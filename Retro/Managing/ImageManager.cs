/*
 * Tracks which button image in a row is hovered and which is selected, and draws the row with the
 * selected image drawn separately. Each image's Tag holds its button name. SetCurrentHovername
 * records a name from a 1-based button number, and SetCurrentSelectName turns that hover into the
 * selection. DrawImages draws every unselected image at its entry in m_drawPointList, then the
 * selected one at the matching entry in m_selectImageDrawPointList. A scroll index is kept
 * alongside and is never below zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Retro.Managing
{
    /// <summary>
    /// メイン画面などの画面に置いて、ボタンや選択されたタブなどの表示を管理するクラスの抽象基幹クラス
    /// </summary>
    public abstract class ImageManager
    {
        #region 子クラスでアクセスする用の変数
        /// <summary>
        /// Images in display order. Button number n in SetCurrentHovername reads index n - 1, and
        /// DrawImages uses the same index into both point lists.
        /// </summary>
        protected List<Image> m_currentDrawNormalImageList;
        /// <summary>
        /// Rebuilt on every draw by SelectDrawImages: it is the image whose Tag equals the
        /// selection, or null when none matches.
        /// </summary>
        protected Image m_currentDrawSelectImage;
        /// <summary>
        /// Indexed by image position, so it needs at least one point per image in the list.
        /// </summary>
        protected List<Point> m_drawPointList;
        /// <summary>
        /// Indexed by the position the selected image has in the normal list, not by a separate
        /// counter.
        /// </summary>
        protected List<Point> m_selectImageDrawPointList;
        /// <summary>
        /// DecrementScrollIndex clamps this at 0, while IncrementScrollIndex raises it with no
        /// upper limit.
        /// </summary>
        protected int m_currentScrollIndex;
        /// <summary>
        /// The constructor leaves this null. An empty string means nothing is hovered.
        /// </summary>
        protected string m_currentHoverName;
        protected string m_currentSelectName;
        protected int m_imagePerDisplay;
        #endregion

        #region アクセサ
        public string CurrentHoverName
        {
            get { return m_currentHoverName; }
        }
        public string CurrentSelectName
        {
            set { m_currentSelectName = value; }
            get { return m_currentSelectName; }
        }
        /// <summary>
        /// True whenever the index is above zero, that is, whenever a decrement would actually move
        /// it.
        /// </summary>
        public bool IsScrollingDecrement
        {
            get
            {
                if (m_currentScrollIndex == 0)
                { return false; }
                
                return true; 
            }
        }
        public int ImagePerDisplay
        {
            get { return m_imagePerDisplay; }
            set { m_imagePerDisplay = value; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected ImageManager()
        {
            // 初期化
            m_currentDrawNormalImageList = new List<Image>();
            // An empty selection matches no Tag in SelectDrawImages, so every image is drawn as
            // normal.
            m_currentSelectName = "";
            m_currentScrollIndex = 0;
        }

        /// <summary>
        /// 指定したボタンにマウスが乗った時に使用する
        /// </summary>
        /// <param name="number">呼び出し元オブジェクトの番号</param>
        public void SetCurrentHovername(int number)
        {
            // ボタン命名規則どおりの命名がなされているとし、 Tagから名前を取る
            m_currentHoverName = m_currentDrawNormalImageList[number - 1].Tag.ToString();
            // The number is 1-based, so number 1 reads the Tag of image 0. Names containing
            // "Dummy" count as no hover, so clicking such a button leaves the selection unchanged.
            if (m_currentHoverName.Contains("Dummy")) { m_currentHoverName = string.Empty; }
        }

        /// <summary>
        /// 指定したボタンにマウスがクリックされたとき使用する
        /// </summary>
        /// <param name="number">呼び出し元オブジェクトの番号</param>
        public void SetCurrentSelectName(int number)
        {
            // A click acts on the last recorded hover name, so SetCurrentHovername must have run
            // first. With no hover, the selection stays as it was.
            if (m_currentHoverName == string.Empty) { return; }
            m_currentSelectName = m_currentHoverName;
            // Clearing the hover means a second click with no new hover does nothing.
            m_currentHoverName = string.Empty;
        }

        /// <summary>
        /// イラストの描画（処理なし）
        /// </summary>
        /// <param name="graphics">描画先コンテキスト</param>
        public void DrawIllust(Graphics graphics)
        {
        }

        /// <summary>
        /// 指定した画像の描画を行う
        /// </summary>
        /// <param name="graphics">描画コンテキスト</param>
        public void DrawImages(Graphics graphics)
        {
            // If no slot is null this stays 0, but then m_currentDrawSelectImage is also null and
            // the select draw below is skipped.
            int selectImageNumber = 0;                  // 選択中にする番号
            int number = 0;                             // ループ中のカウント数
            // SelectDrawImages sets m_currentDrawSelectImage, so it must run before that field
            // is checked below. m_drawPointList needs at least as many points as there are images.
            foreach (Image image in SelectDrawImages())
            {
                // A null slot marks the selected image. For example, with images A, B and C and B
                // selected, A is drawn at point 0 and C at point 2, and B is drawn afterwards at
                // select point 1, on top of the rest.
                if (image != null)
                { graphics.DrawImage(image, m_drawPointList[number].X, m_drawPointList[number].Y, image.Width, image.Height); }
                else
                { selectImageNumber = number; }
                // The counter also advances over the null slot, so each later image keeps its own
                // point index.
                number++;
            }

            // そもそも全体スクロールが必要ない場合もあるのでnullチェック
            if (m_currentDrawSelectImage != null)
            { graphics.DrawImage(m_currentDrawSelectImage, m_selectImageDrawPointList[selectImageNumber].X, m_selectImageDrawPointList[selectImageNumber].Y, m_currentDrawSelectImage.Width, m_currentDrawSelectImage.Height); }
        }

        /// <summary>
        /// 座標リストを初期化する
        /// </summary>
        /// <param name="type">取得したいManifestの入ったアセンブリ型</param>
        /// <param name="resourceNamgeContainString">取得したい名前が含まれているかどうか</param>
        public void GetDrawPositionList(Type type, string resourceNamgeContainString, List<Size> sizeList)
        {
            // 初期化
            m_drawPointList = new List<Point>();
            // Both lists start empty, and DrawImages indexes them, so entries have to be added
            // before the next draw.
            m_selectImageDrawPointList = new List<Point>();
        }

        /// <summary>
        /// マウスが端っこに乗り移動した時にホバー中の名前をリセットする
        /// </summary>
        public void ResetHoverNumber()
        {
            // With an empty hover, the next SetCurrentSelectName is a no-op.
            m_currentHoverName = string.Empty;
        }

        /// <summary>
        /// スクロール位置をリセットする
        /// </summary>
        public void ResetScroll()
        {
            // After this, IsScrollingDecrement reports false.
            m_currentScrollIndex = 0;
        }

        /// <summary>
        /// スクロールインデックスを増やす
        /// </summary>
        public void IncrementScrollIndex()
        {
            m_currentScrollIndex ++;
        }

        /// <summary>
        /// スクロールインデックスを減らす
        /// </summary>
        public void DecrementScrollIndex()
        {
            m_currentScrollIndex--;
            // The clamp keeps the index at or above zero: from 0, the decrement gives -1, which is
            // reset to 0.
            if (m_currentScrollIndex <= 0) { m_currentScrollIndex = 0; }
            // Until the list is filled again, DrawImages draws nothing.
            m_currentDrawNormalImageList.Clear();
        }

        /// <summary>
        /// キーボードによってボタンが選択されたときの処理
        /// </summary>
        /// <param name="keyCode"></param>
        public void KeyboardSelecting(Keys keyCode)
        {
            if (m_currentSelectName == string.Empty) { return; }
        }

        #region 子クラス内で使用する為のメソッド

        /// <summary>
        /// 描画するイメージからセレクト中のものを除去する
        /// </summary>
        /// <returns>リスト内にセレクトされたものがnullになっているListが入る</returns>
        private List<Image> SelectDrawImages()
        {
            // Works on a copy, so nulling the selected slot leaves m_currentDrawNormalImageList
            // untouched.
            List<Image> drawImageWithoutSelecting = new List<Image>(m_currentDrawNormalImageList);
            // Reset first, so a selection that is no longer in the list draws no select image.
            m_currentDrawSelectImage = null;

            // セレクト中のものであったらnullにする
            for (int i = 0; i < drawImageWithoutSelecting.Count; i++)
            {
                // If several Tags equal the selection, all of them are nulled and the last one
                // becomes the select image.
                if (m_currentSelectName != string.Empty && m_currentSelectName == drawImageWithoutSelecting[i].Tag.ToString())
                {
                    m_currentDrawSelectImage = drawImageWithoutSelecting[i];
                    drawImageWithoutSelecting[i] = null;
                }
            }

            return drawImageWithoutSelecting;
        }

        /// <summary>
        /// マウスカーソルが上に乗って合成された時のベースを取得する
        /// </summary>
        private List<Size> GetSelectPositionBaseList(Type type, string resourceNameContainString)
        {
            List<string> resourceNameList = new List<string>();
            // Collects every manifest resource of the type's assembly whose name contains the
            // given substring.
            foreach (string s in type.Assembly.GetManifestResourceNames())
            {
                if (s.Contains(resourceNameContainString))
                { resourceNameList.Add(s); }
            }

            // 番号順に並び替える
            resourceNameList.Sort((a, b) =>
                {
                    // The sort key is the text before the first underscore, after its last dot,
                    // parsed as an int. For example, "A.B.3_x.png" gives "A.B.3" and then 3. A
                    // name without a number there makes int.Parse throw.
                    return int.Parse(a.Split('_').First().Split('.').Last()) - int.Parse(b.Split('_').First().Split('.').Last());
                }
            );

            List<Size> list = new List<Size>();
            foreach (string s in resourceNameList)
            {
                // Each matching resource adds only its pixel size, in sorted order, with "Retro."
                // removed from the name before lookup.
                list.Add(new Bitmap(type, s.Replace("Retro.", "")).Size);
            }

            return list;
        }
        #endregion
    }
}
