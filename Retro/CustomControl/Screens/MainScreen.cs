/*
 * Hosts the category/sound browser as a double-buffered user control: it creates its managers on
 * Load, turns mouse input into hover, select and scroll calls on them, and asks the host to
 * repaint through the MainFormDrawing delegate passed to the constructor. Painting is done by the
 * owner, which passes a Graphics to DrawingByGraphics; that method layers background, animation,
 * images, child controls and scroll arrows into an offscreen bitmap. Selection events from the
 * category manager drive slider rebuilding and animation resets, and are then re-raised through
 * this control's own events. Category and sound scroll positions live in the scroll manager and
 * are copied back into the category manager after each change. The managers and the arrow
 * controller are assigned only in MainScreen_Load, and only when add-ons load, so members that use
 * them need Load to have completed that far.
 */
using System.Drawing;
using System.Windows.Forms;
using Retro.CustomControl.RetroControls;

namespace Retro.CustomControl.Screens
{
    public partial class MainScreen : UserControl, Data.IRetroCustomControl, Data.IRetroScreen
    {
        #region Variable

        // Fields

        private Helper.RetroHelper.MainFormDrawing m_mainformDrawing    = null;
        /// <summary>
        /// Owns the category and sound names, the current selection and the drawing of background
        /// and item images; most other members read the selection from here.
        /// </summary>
        private Managing.CategoryManager           m_categoryManager    = null;
        /// <summary>
        /// Holds slider values saved per category and sound, so sliders rebuilt for a sound can be
        /// seeded with what was saved under that pair.
        /// </summary>
        private Managing.Slider.SliderTemporaryStoredManager m_sliderStoredManager = null; 
        /// <summary>
        /// Draws the animation layer and reports its start and completion, which this control
        /// forwards through its own notification events.
        /// </summary>
        private Managing.AnimationManager          m_animationManager   = null;
        /// <summary>
        /// Keeps the category scroll state and one sound scroll state per category name; its
        /// positions are pushed into the category manager after every change.
        /// </summary>
        private Managing.ScrollManager             m_scrollManager      = null;

        /// <summary>
        /// Child control that draws the category scroll arrows and raises the up and down mouse-up
        /// events wired in MainScreen_Load.
        /// </summary>
        private ScrollArrowController      m_scrollArrow            = null;

        #endregion

        #region Event

        /// <summary>
        /// Raised after the screen has handled a category change, with the selected category name.
        /// </summary>
        public event Managing.SelectedEventHandler              SelectedCategoryEvent;
        public event Managing.SelectedEventHandler              SelectedSoundEvent;
        /// <summary>
        /// Both notification events only pass on the matching animation manager events and carry no
        /// arguments.
        /// </summary>
        public event GUI.Helper.Sprite.SpriteEventHandler       StartAnimationNotification;
        public event GUI.Helper.Sprite.SpriteEventHandler       CompleteAnimationNotification;
        /// <summary>
        /// Raised when a slider finishes a move of its knob or random range, passing on the
        /// slider's IsPlaying flag.
        /// </summary>
        public event SliderEventHandler SliderMouseUp;

        #endregion

        #region Property

        /// <summary>
        /// Both selection properties read the category manager directly and need MainScreen_Load to
        /// have created it.
        /// </summary>
        public string SelectedCategory
        {
            get
            {
                return m_categoryManager.SelectedCategoryName;
            }
        }

        public string SelectedSound
        {
            get
            {
                return m_categoryManager.SelectedSoundName;
            }
        }

        /// <summary>
        /// Exposes this control's own Controls collection, which holds the sliders and the scroll
        /// arrow controller.
        /// </summary>
        public ControlCollection ChiledControls
        {
            get
            {
                return Controls;
            }
        }
        
        #endregion
        
        #region Constructor

        //=====================================================================
        /// <summary>
        /// クラス：MainScreen
        /// 概　要： MainScreenのクラス
        /// 備　考： 
        /// </summary>
        //=====================================================================
        public MainScreen(Helper.RetroHelper.MainFormDrawing mainfromDrawing)
        {
            // InitializeComponent runs first so the designer's size, colours and the Load and
            // MouseLeave handlers are in place before the rest of setup.
            InitializeComponent();

            this.m_mainformDrawing = mainfromDrawing;

            // ダブルバッファ描画有効設定
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            
            // Move, click and wheel handlers are wired here, while Load and MouseLeave are wired
            // in InitializeComponent.
            this.MouseMove       += MainScreen_MouseMove;
            this.MouseClick      += MainScreen_MouseClick;
            this.MouseWheel      += MainScreen_MouseWheel;   
        }

        #endregion

        #region Implementation of IDrawing
        //=====================================================================
        /// <summary>
	    /// 関　数： DrawingByGraphics
        /// 概　要： graphicsを指定して再描画
        /// 戻り値： void
        /// 引き数： graphics
        /// 備　考： 
        /// </summary>
        //=====================================================================
        public void DrawingByGraphics(Graphics graphics)
        {
            // Layers are drawn in a fixed order into an offscreen bitmap the size of this control,
            // each painting over the ones before: black clear, background image, animation, item
            // images, every child implementing IRetroCustomControl, then the scroll arrows; the
            // finished bitmap is then copied onto the caller's graphics at this control's
            // Location.
            Bitmap     bitmap     = new Bitmap(this.Width, this.Height);
            Graphics   g          = Graphics.FromImage(bitmap);

            //背景の描画
            g.Clear(Color.Black);

            // 背景画像の描画
            m_categoryManager.DrawBackgroundImage(g);

            // アニメーションの描画
            m_animationManager.DrawAnimation(g);

            // 画像の挿入
            m_categoryManager.DrawImages(g);

            // 子コントロールの描画
            foreach ( object ctrl in this.Controls )
            {
                // Children that don't implement IRetroCustomControl are skipped here and are not
                // painted into the composed image.
                Data.IRetroCustomControl retroCC = ctrl as Data.IRetroCustomControl;
                if ( retroCC != null )
                {
                    retroCC.DrawingByGraphics(g);
                }
            }

            // 矢印の描画
            m_scrollArrow.DrawArrows(g, m_scrollManager.CategoryScrollState);


            // 外部グラフィックへ描画イメージを転送
            graphics.DrawImage(bitmap, Location.X, Location.Y, bitmap.Width, bitmap.Height);

            // このフレーム内で作成したビットマップとグラフィックを開放する。
            g.Dispose();
            // The bitmap and its Graphics are created on every call, so both are released before
            // returning.
            bitmap.Dispose();
        }

        //=====================================================================
        /// <summary>
        /// 関　数：ConfirmClose
        /// 概　要：終了確認を行う機能
        /// 戻り値：終了確認結果
        /// 引　数：formLocation： Mainformのスクリーン上のLocation
        /// 備　考：
        /// </summary>
        //=====================================================================
        public DialogResult ConfirmClose(Point formLocation)
        {
            // Builds a question dialog with the exit text and caption and shows it modally; the
            // caller gets the DialogResult, as with a message box.
            Forms.InScreenDialogBox inScreenMessageBox 
                = new Forms.InScreenDialogBox(Forms.InScreenDialogBox.MessageType.Question, 
                                    Retro.GUI.RetroStrings.ConfirmExitText, 
                                    Retro.GUI.RetroStrings.ConfirmExitCaption, 
                                              Forms.InScreenDialogBox.SizeSate.Minimum);

            // メインフォームに対してインスクリーンフォームが真ん中になるように位置調整をして表示
            inScreenMessageBox.Location 
                = Helper.RetroHelper.GetInScreenMessageBoxLocation(formLocation, this.Location, inScreenMessageBox.Size);

            // メインメニューフォーム内に対してMessageBoxと同じように表示、戻り値はDialogResult
            return inScreenMessageBox.ShowDialog();
        }

        //=====================================================================
        /// <summary>
        /// 関　数：GetScreenImage
        /// 概　要：スクリーンの描画イメージを返す
        /// 戻り値：Image
        /// 引　数：void
        /// 備　考：
        /// </summary>
        //=====================================================================
        public Image GetScreenImage()
        {
            // Composes the same layers as DrawingByGraphics except the scroll arrows, and does not
            // copy the result onto another surface.
            Bitmap     bitmap     = new Bitmap(this.Width, this.Height);
            Graphics   g          = Graphics.FromImage(bitmap);

            //背景の描画
            g.Clear(Color.Black);

            // 背景画像の描画
            m_categoryManager.DrawBackgroundImage(g);

            // アニメーションの描画
            m_animationManager.DrawAnimation(g);

            // 画像の挿入
            m_categoryManager.DrawImages(g);

            // 子コントロールの描画
            foreach ( object ctrl in this.Controls )
            {
                Data.IRetroCustomControl retroCC = ctrl as Data.IRetroCustomControl;
                if ( retroCC != null )
                {
                    retroCC.DrawingByGraphics(g);
                }
            }

            // このフレーム内で作成したグラフィックを開放する。
            g.Dispose();

            // Only the Graphics is disposed; the returned bitmap belongs to the caller, who must
            // dispose it.
            return bitmap;
        }
        #endregion

        #region Implementation of IRetroScreen
        //=====================================================================
        /// <summary>
        /// 関　数： AddSliders
        /// 概　要： スライダの追加関数
        /// 戻り値： void
        /// 引　数： numOfParameters:  追加するスライダの数
        ///        ： metaParameters:   追加するスライダのパラメータ(最大値, 最小値, デフォルト値)
        ///        ： isStoringSliderData: True - 代入された前にあったスライダを保存を行う / False - 保存しない
        /// 備　考： 
        /// </summary>
        //=====================================================================
        public void AddSliders(int numOfParameters, tsugiSynth.MetaParameter[] metaParameters, bool isStoringSliderData = true)
        {
            // 保存するデータを格納するリスト
            System.Collections.Generic.List<RetroRandomRangeSlider>
                storingDataSlider = new System.Collections.Generic.List<RetroRandomRangeSlider>();
            
            // 保存するデータをリストに格納
            foreach ( object ctrl in Controls )
            {
                // Every slider now present is saved (when isStoringSliderData is true) under the
                // category and sound it was made for, which may differ from the current selection.
                RetroRandomRangeSlider slider 
                    = ctrl as RetroRandomRangeSlider;

                // Sliders are only collected during this loop and removed afterwards, because
                // removing items from Controls while enumerating it would change the collection
                // under the enumerator.
                if ( slider != null )
                {
                    // 保存を行うかどうか
                    if ( isStoringSliderData == true )
                    {
                        // スライダデータの保存
                        m_sliderStoredManager.AddTempDatas(slider.CategoryName, slider.SoundName, slider.GetTempData());
                    }

                    // 前にあったスライダを格納
                    storingDataSlider.Add(slider);
                }
            }

            // 前にあったスライダを削除
            foreach ( RetroRandomRangeSlider slider in storingDataSlider )
            {
                // Each old slider is taken out of Controls and disposed, so none of them is drawn
                // or receives input after the rebuild.
                Controls.Remove(slider);
                slider.Dispose();
            }

            // 新規でロードした同じカテゴリのサウンドのスライダをSliderTemporaryStoredManagerから取得
            System.Collections.Generic.List<Retro.Data.SliderTemporaryData> tempDatas 
                = m_sliderStoredManager.GetTempDatas(m_categoryManager.SelectedCategoryName, 
                                                     m_categoryManager.SelectedSoundName);

            // スライダ追加
            RetroRandomRangeSlider firstSlider = null;

            // metaParameters must hold at least numOfParameters entries; slider num is placed at
            // s_Main_SliderLocation.Y + num * s_Main_SliderInterval, so with num = 2 it sits two
            // intervals below the first.
            for ( int num = 0; num < numOfParameters; num++ )
            {
                // スライダのインスタンス化
                RetroRandomRangeSlider slider = new RetroRandomRangeSlider(
                                                    metaParameters[num],
                                                    m_categoryManager.SelectedCategoryName,
                                                    m_categoryManager.SelectedSoundName,
                                                    tempDatas.Find(delegate(Data.SliderTemporaryData d)
                                                                    {
                                                                        // Find runs inside the same loop step, so the
                                                                        // captured num is still the current index; when no
                                                                        // saved entry has a matching ParamName, Find returns
                                                                        // the default value and that is what the slider
                                                                        // receives.
                                                                        return d.ParamName == metaParameters[num].Name;
                                                                    }),
                                                    m_categoryManager.GetSelectedCategorySliderSkin()
                                                    );

                // スライダの位置調整
                slider.Location = new System.Drawing.Point(Retro.Helper.RetroNumbers.s_Main_SliderLocation.X, 
                                                           Retro.Helper.RetroNumbers.s_Main_SliderInterval * num + Retro.Helper.RetroNumbers.s_Main_SliderLocation.Y);

                // スライダが変わるたびに再描画イベントを追加
                slider.SliderUpdateEvent  += new SliderEventHandler(slider_SliderUpdateEvent);

                // Value changes only request a repaint, while finished moves are passed on to the
                // owner as SliderMouseUp.
                slider.MovingCompleted    += new SliderEventHandler(slider_MovingCompleted);

                // 一番目のスライダを保持
                if ( firstSlider == null )
                {
                    // Only the first slider created is kept. With zero parameters firstSlider
                    // stays null and nothing takes the focus after the loop.
                    firstSlider = slider;
                }

                // Mainコントロールに子コントロールを追加
                Controls.Add(slider);
            }

            // 一番の最初のスライダにフォーカスを設定
            if ( firstSlider != null )
            {
                // Focus goes to the first slider created in the loop, which is the one for
                // metaParameters[0].
                firstSlider.Focus();
            }
        }

        //=====================================================================
        /// <summary>
        /// 関　数：GetSoundPatchData
        /// 概　要：現在持っているサウンドパッチデータを返す
        /// 戻り値： sound patch data
        /// 引　数：void
        /// 備　考：
        /// </summary>
        //=====================================================================
        public Retro.Helper.RetroHelper.SoundPatchData GetSoundPatchData()
        {
            // Both getters pass through to the category manager, which builds the data for the
            // current selection.
            return m_categoryManager.GetSoundPatchData();
        }

        //=====================================================================
        /// <summary>
        /// 関　数：GetAnimationData
        /// 概　要：現在持っているアニメーションのデータを返す
        /// 戻り値：sound data
        /// 引　数：void
        /// 備　考：
        /// </summary>
        //=====================================================================
        public Retro.Helper.RetroHelper.SoundAnimationData GetAnimationData()
        {
            return m_categoryManager.GetAnimationData();
        }

        //=====================================================================
        /// <summary>
        /// 関　数：SetFromLoadPatch
        /// 概　要：ロードしたデータで各項目を表示する機能
        /// 戻り値：void
        /// 引　数：categoryName： カテゴリ名
        ///       ：soundName： サウンド名
        /// 備　考：
        /// </summary>
        //=====================================================================
        public void SetFromLoadPatch(string categoryName, string soundName)
        {
            // The animation data is read only after the category manager has switched to the
            // loaded category and sound, so it belongs to the loaded sound.
            m_categoryManager.SetCategorySoundFromLoadPatch(categoryName, soundName);
            m_animationManager.SetAnimationData(m_categoryManager.GetAnimationData());

            // categoryスクロールをロードしたカテゴリに合わせる
            m_scrollManager.SimulateCategoryScrolling(categoryName, m_categoryManager.CategoryNames, true);
            // The category scroll is simulated to bring the loaded category into view, with true
            // as the direction, and the resulting position is copied into the category manager so
            // both agree.
            m_categoryManager.SetCurrentScrollPosition(m_scrollManager.GetCategoryCurrentScrollPosition());
            // soundスクロールをロードしたサウンドに合わせる
            m_scrollManager.SimulateSoundScrolling(categoryName, 
                                                   soundName, 
                                                   m_categoryManager.SoundNames, 
                                                   true);
            // The sound scroll is simulated and copied in the same way, using the position kept
            // for the loaded category.
            m_categoryManager.SetCurrentScrollPositionToSoundManager(
                                m_scrollManager.GetSoundCurrentScrollPosition(categoryName));
        }

        //=====================================================================
        /// <summary>
        /// 関　数：AddSliderTemporaryData
        /// 概　要：スライダテンポラリデータマネージャにデータを追加する機能
        /// 戻り値：void
        /// 引　数：SliderTemporaryData data： スライダテンポラリデータ
        /// 備　考：
        /// </summary>
        //=====================================================================
        public void AddSliderTemporaryData(Retro.Data.SliderTemporaryData data)
        {
            // The data is stored under the current selection, not under any category or sound
            // named inside the data.
            m_sliderStoredManager.AddTempDatas(m_categoryManager.SelectedCategoryName,
                                                m_categoryManager.SelectedSoundName,
                                                data);
        }
        #endregion

        #region Implementation of RetroScreen

        //=====================================================================
        /// <summary>
        /// 関　数：StartAnime
        /// 概　要：アニメーションを開始する機能
        /// 戻り値：void
        /// 引　数：void
        /// 備　考：
        /// </summary>
        //=====================================================================
        public void StartAnime()
        {
            // These animation calls dereference the manager without a check, unlike
            // AnimationSafeClosing below.
            m_animationManager.StartAnime();
        }

        //=====================================================================
        /// <summary>
        /// 関　数：AnimationSafeClosing
        /// 概　要：アニメーションを安全終了する機能
        /// 戻り値：void
        /// 引　数：void
        /// 備　考：
        /// </summary>
        //=====================================================================
        public void AnimationSafeClosing()
        {
            // The null check lets this run when MainScreen_Load returned early or never ran and no
            // animation manager exists.
            if ( m_animationManager != null )
            {
                m_animationManager.SafeClosing();
            }
        }

        //=====================================================================
        /// <summary>
        /// 関　数： AllRandomRange
        /// 概　要： 全スライダのランダムレンジをランダムに設定する
        /// 戻り値： void
        /// 引　数： void
        /// 備　考： 
        /// </summary>
        //=====================================================================
        public void AllRandomRange()
        {
            // 全スライダをランダムレンジ
            foreach (Control ctrl in Controls )
            {
                // Each slider among the child controls randomizes its own ranges; other children
                // are ignored.
                RetroRandomRangeSlider slider = ctrl as RetroRandomRangeSlider;

                if ( slider != null )
                {
                    slider.AllRandomRange();
                }
            }
        }

        //=====================================================================
        /// <summary>
        /// 関　数：MoveSliderFromKeyboard
        /// 概　要：スライダノブをキーから移動させる
        /// 戻り値：void
        /// 引　数：isNegative: True - 減少 / False - 増加
        /// 備　考：
        /// </summary>
        //=====================================================================
        public void MoveSliderFromKeyboard(bool isNegative)
        {
            // Every slider moves its knob in the given direction, so one key press affects all
            // sliders at once.
            foreach ( object ctrl in Controls )
            {
                RetroRandomRangeSlider slider = ctrl as RetroRandomRangeSlider;
                if ( slider != null )
                {
                    slider.MoveThumbFromKeyboard(isNegative);
                    // A repaint is requested once per slider moved, so three sliders give three
                    // requests for one key press.
                    m_mainformDrawing.Invoke();
                }
            }
        }

        //=====================================================================
        /// <summary>
        /// 関　数：MoveRandomRangeFromKeyboard
        /// 概　要：ランダムレンジノブをキーから移動させる
        /// 戻り値：void
        /// 引　数：isNegative: True - 減少 / False - 増加
        /// 備　考：
        /// </summary>
        //=====================================================================
        public void MoveRandomRangeFromKeyboard(bool isNegative)
        {
            // Moves the random range of every slider in the given direction, requesting a repaint
            // after each slider as above.
            foreach ( object ctrl in Controls )
            {
                RetroRandomRangeSlider slider = ctrl as RetroRandomRangeSlider;
                if ( slider != null )
                {
                    slider.MoveRandomRangeFromKeyboard(isNegative);
                    m_mainformDrawing.Invoke();
                }
            }
        }

        //=====================================================================
        /// <summary>
        /// 関　数：RestartAnimation
        /// 概　要：アニメーションをリスタートする機能
        /// 戻り値：void
        /// 引　数：void
        /// 備　考：
        /// </summary>
        //=====================================================================
        public void RestartAnimation()
        {
            m_animationManager.RestartAnimation();
        }

        //=====================================================================
        /// <summary>
        /// 関　数：StopAnimation
        /// 概　要：アニメーションをストップする機能
        /// 戻り値：void
        /// 引　数：void
        /// 備　考：
        /// </summary>
        //=====================================================================
        public void StopAnimation()
        {
            m_animationManager.StopAnimation();
        }

        //=====================================================================
        /// <summary>
        /// 関　数：SoundScrollingPositive
        /// 概　要：サウンドのスクロールの増加
        /// 戻り値：void
        /// 引　数：void
        /// 備　考：
        /// </summary>
        //=====================================================================
        public void SoundScrollingPositive()
        {

            // The sound scroll to move is the one kept for the currently selected category.
            m_scrollManager.SoundScrollingPositive(m_categoryManager.SelectedCategoryName);
            
        }

        //=====================================================================
        /// <summary>
        /// 関　数：SoundScrollingNegative
        /// 概　要：サウンドのスクロールの減少
        /// 戻り値：void
        /// 引　数：void
        /// 備　考：
        /// </summary>
        //=====================================================================
        public void SoundScrollingNegative()
        {
            m_scrollManager.SoundScrollingNegative(m_categoryManager.SelectedCategoryName);
        }

        //=====================================================================
        /// <summary>
        /// 関　数：CategoryScrollingPositive
        /// 概　要：カテゴリーのスクロールの増加
        /// 戻り値：void
        /// 引　数：void
        /// 備　考：
        /// </summary>
        //=====================================================================
        public void CategoryScrollingPositive()
        {
            // The arrow and wheel handlers go through these same scroll manager methods.
            m_scrollManager.CategoryScrollingPositive();
        }

        //=====================================================================
        /// <summary>
        /// 関　数：CategoryScrollingNegative
        /// 概　要：カテゴリーのスクロールの減少
        /// 戻り値：void
        /// 引　数：void
        /// 備　考：
        /// </summary>
        //=====================================================================
        public void CategoryScrollingNegative()
        {
            m_scrollManager.CategorScrollingNegative();
        }

        //=====================================================================
        /// <summary>
        /// 関　数：MovingSelected
        /// 概　要：カテゴリーとサウンドの選択部分の移動
        /// 戻り値：void
        /// 引　数：isCategory true: category/ false: sound
        /// 引　数：isPositive true: positive/ false: negative
        /// 備　考：
        /// </summary>
        //=====================================================================
        public void MovingSelected(bool isCategory, bool isPositive)
        {
            // 選択部分を移動させる
            if ( isCategory == true )
            {
                // Only one list moves, depending on isCategory, but both scroll states are
                // re-synced below.
                m_categoryManager.MovingSelectedCategoryFromKey(isPositive);
            }
            else
            {
                m_categoryManager.MovingSelectedSoundFromKey(isPositive);
            }

            // スクロールマネージャで移動した後のスクロールと現在のスクロールがあっているかの確認
            m_scrollManager.SimulateCategoryScrolling(m_categoryManager.SelectedCategoryName, 
                                                      m_categoryManager.CategoryNames, 
                                                      isPositive);

            // 合っていなかった場合、カテゴリーマネージャとスクロールマネージャにスクロール値をそろえる
            m_categoryManager.SetCurrentScrollPosition(m_scrollManager.GetCategoryCurrentScrollPosition());

            // The category and sound scrolls are each simulated towards the new selection, using
            // isPositive as the direction, and each resulting position is copied into the category
            // manager so the scroll manager and category manager never disagree.
            m_scrollManager.SimulateSoundScrolling(m_categoryManager.SelectedCategoryName, 
                                                   m_categoryManager.SelectedSoundName,
                                                   m_categoryManager.SoundNames, 
                                                   isPositive);

            // 合っていなかった場合、サウンドマネージャとスクロールマネージャにスクロール値をそろえる
            m_categoryManager.SetCurrentScrollPositionToSoundManager(
                                    m_scrollManager.GetSoundCurrentScrollPosition(m_categoryManager.SelectedCategoryName));
        }
        #endregion

        #region Other

        //=====================================================================
        /// <summary>
        /// 関　数：RemoveSlidersToCategorySelected
        /// 概　要：スライダを削除する機能
        ///       : カテゴリーを変更する時、全てのスライダを削除しなければならない
        /// 戻り値：void
        /// 引　数：void
        /// 備　考：
        /// </summary>
        //=====================================================================
        private void RemoveSlidersToCategorySelected()
        {
            // Same collect-then-remove pattern as AddSliders, except the slider data is always
            // saved before removal.
            System.Collections.Generic.List<RetroRandomRangeSlider> storingDataSlider 
                = new System.Collections.Generic.List<RetroRandomRangeSlider>();

            // Mainコントロールから全てのスライダを取り出してリストに入れる
            foreach ( object ctrl in Controls )
            {
                RetroRandomRangeSlider slider = ctrl as RetroRandomRangeSlider;

                if ( slider != null )
                {
                    // スライダデータの保存
                    m_sliderStoredManager.AddTempDatas(slider.CategoryName, slider.SoundName, slider.GetTempData());

                    // 前にあったスライダを格納
                    storingDataSlider.Add(slider);
                }
            }

            // 削除
            foreach ( RetroRandomRangeSlider controlDeleteTarget in storingDataSlider )
            {
                // Disposing after removal releases each slider so none remains on screen once the
                // category changes.
                this.Controls.Remove(controlDeleteTarget);
                controlDeleteTarget.Dispose();
            }
        }

        //=====================================================================
        /// <summary>
        /// 関　数：m_categoryManager_SelectedCategoryEvent
        /// 概　要：CategoryManagerのSelectedCategoryEventのイベントで発生
        /// 戻り値：void
        /// 引　数：selectName: 選択されたカテゴリ名
        /// 備　考：
        /// </summary>
        //=====================================================================
        private void m_categoryManager_SelectedCategoryEvent(string selectName)
        {
            // カテゴリーを変更する時、前の選択部分に存在していたスライダを完全に削除する
            RemoveSlidersToCategorySelected();
            // The animation is restarted and its data released before the new category is
            // announced, so the previous sound's animation no longer has data to play.
            m_animationManager.RestartAnimation();
            m_animationManager.ReleaseAnimationData();

            // カテゴリーを変更する時、前の選択部分に存在していたサウンドのスクロールも自動に合わせる機能
            m_categoryManager.SetCurrentScrollPositionToSoundManager(
                                m_scrollManager.GetSoundCurrentScrollPosition(selectName));

            // Listeners are told only after the sliders are gone and the sound scroll has been
            // moved to the position kept for the new category.
            if ( SelectedCategoryEvent != null )
            {
                SelectedCategoryEvent(selectName);
            }

            // focusをこのスクリーンに戻す
            Focus();
        }

        //=====================================================================
        /// <summary>
        /// 関　数：m_categoryManager_SelectedSoundEvent
        /// 概　要：CategoryManagerのSelectedSoundEventのイベントで発生
        /// 戻り値：void
        /// 引　数：selectName: 選択されたサウンド名
        /// 備　考：
        /// </summary>
        //=====================================================================
        private void m_categoryManager_SelectedSoundEvent(string selectName)
        {
            // The animation manager gets the new sound's data before listeners are told, so a
            // handler that starts the animation plays the new sound.
            m_animationManager.SetAnimationData(m_categoryManager.GetAnimationData());

            if ( SelectedSoundEvent != null )
            {
                SelectedSoundEvent(selectName);
            }

            // focusをこのスクリーンに戻す
            Focus();
        }

        //=====================================================================
        /// <summary>
        /// 関　数：slider_SliderUpdateEvent
        /// 概　要：スライダが変わるたびに発生
        /// 戻り値：void
        /// 引　数：IsPlaying
        /// 備　考：
        /// </summary>
        //=====================================================================
        private void slider_SliderUpdateEvent(bool IsPlaying)
        {
            // Only requests a repaint; the IsPlaying argument is not used.
            m_mainformDrawing.Invoke();
        }

        //=====================================================================
        /// <summary>
        /// 関　数：slider_MovingCompleted
        /// 概　要：スライダノブやランダムレンジノブの移動が完了するごとに発生
        /// 戻り値：void
        /// 引　数：IsPlaying
        /// 備　考：
        /// </summary>
        //=====================================================================
        private void slider_MovingCompleted(bool IsPlaying)
        {
            // Passes the finished move on to the owner through SliderMouseUp, with IsPlaying
            // unchanged.
            if ( SliderMouseUp != null )
            {
                SliderMouseUp(IsPlaying);
            }
        }

        //=====================================================================
        /// <summary>
        /// 関　数：m_animationManager_CompleteAnimationNotificationEvent
        /// 概　要：アニメーションが終了したらメインフォームへ通知のための機能
        /// 戻り値：void
        /// 引　数：void
        /// 備　考：
        /// </summary>
        //=====================================================================
        private void m_animationManager_CompleteAnimationNotificationEvent()
        {
            // Both animation handlers raise this control's matching event only when a handler is
            // attached.
            if ( CompleteAnimationNotification != null )
            {
                CompleteAnimationNotification();
            }
        }

        //=====================================================================
        /// <summary>
        /// 関　数：m_animationManager_StartAnimetionNotificationEvent
        /// 概　要：アニメーションが開始したらメインフォームへ通知のための機能
        /// 戻り値：void
        /// 引　数：void
        /// 備　考：
        /// </summary>
        //=====================================================================
        private void m_animationManager_StartAnimetionNotificationEvent()
        {
            if ( StartAnimationNotification != null )
            {
                StartAnimationNotification();
            }
        }

        //=====================================================================
        /// <summary>
        /// 関　数：m_scrollManager_ScrollingSound
        /// 概　要：サウンドのスクロールマネージャのスクロールが変換したら発生
        /// 戻り値：void
        /// 引　数：currentScrollPosition: 現在のスクロール位置
        /// 備　考：
        /// </summary>
        //=====================================================================
        private void m_scrollManager_ScrollingSound(uint currentScrollPosition)
        {
            // Both scroll handlers copy the new position into the category manager first and then
            // ask for a repaint, so the redraw shows the new position.
            m_categoryManager.SetCurrentScrollPositionToSoundManager(currentScrollPosition);
            m_mainformDrawing.Invoke();
        }

        //=====================================================================
        /// <summary>
        /// 関　数：m_scrollManager_ScrollingCategory
        /// 概　要：カテゴリーのスクロールマネージャのスクロールが変換したら発生
        /// 戻り値：void
        /// 引　数：currentScrollPosition: 現在のスクロール位置
        /// 備　考：
        /// </summary>
        //=====================================================================
        private void m_scrollManager_ScrollingCategory(uint currentScrollPosition)
        {
            // Category positions go to SetCurrentScrollPosition, while sound positions go to
            // SetCurrentScrollPositionToSoundManager.
            m_categoryManager.SetCurrentScrollPosition(currentScrollPosition);
            m_mainformDrawing.Invoke();
        }

        //=====================================================================
        /// <summary>
        /// 関数名： m_scrollArrow_DownArrowMouseUp
        /// 概　要： スクロール矢印の下側矢印がMouseUpのイベント後に発生
        /// 戻り値： void
        /// 引き数： void
        /// 備　考： 
        /// </summary>
        //=====================================================================
        private void m_scrollArrow_DownArrowMouseUp()
        {
            // The down arrow scrolls the category list in the positive direction and the up arrow
            // below in the negative one, the same mapping the mouse wheel uses.
            m_scrollManager.CategoryScrollingPositive();
        }

        //=====================================================================
        /// <summary>
        /// 関数名： m_scrollArrow_UpArrowMouseUp
        /// 概　要： スクロール矢印の上側矢印がMouseUpのイベント後に発生
        /// 戻り値： void
        /// 引き数： void
        /// 備　考： 
        /// </summary>
        //=====================================================================
        private void m_scrollArrow_UpArrowMouseUp()
        {
            m_scrollManager.CategorScrollingNegative();
        }

        //=====================================================================
        /// <summary>
        /// 関数名：IsInputKey
        /// 概　要：System(シフト+ファンクションキーなど)で使われる方向キーの有効範囲の拡大
        /// 戻り値：boolean 
        /// 引数　：Keys keyData
        /// 備　考：広がるのはkeyData値が方向キーに入ると有効になっている
        /// </summary>
        //=====================================================================
        protected override bool IsInputKey(Keys keyData)
        {
            // Arrow keys count as navigation keys by default, so they don't reach this control's
            // key events; returning true here makes them ordinary input.
            switch ( keyData )
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }

            // All other keys return false without calling the base method, and a combination such
            // as Shift+Left also falls through here because keyData includes the modifier bits.
            return false;
        }

        //=====================================================================
        /// <summary>
        /// 関数名：MainScreen_Load
        /// 概　要：コントロールのロード時に発生
        /// 戻り値：void 
        /// 引　数：sender/e
        /// 備　考：
        /// </summary>
        //=====================================================================
        private void MainScreen_Load(object sender, System.EventArgs e)
        {
            // サウンディングデータ管理機能を生成
            m_categoryManager = new Managing.CategoryManager();

            // ロードした追加物の処理に失敗した場合は表示しない
            if(m_categoryManager.IsFailedLoadingAddOns == true)
            {
                // On failure only the category manager exists, so the scroll arrows, sliders and
                // animation are never set up.
                return;
            }

            //選択のイベント追加
            m_categoryManager.SelectedCategoryEvent += m_categoryManager_SelectedCategoryEvent;
            // Handlers are attached before any selection can happen, so the first selection
            // already rebuilds sliders and animation.
            m_categoryManager.SelectedSoundEvent    += m_categoryManager_SelectedSoundEvent;

            // スライダデータテンポラリ保存管理機能を生成
            m_sliderStoredManager = new Managing.Slider.SliderTemporaryStoredManager();

            // 変換したデータのアニメーション機能を生成
            m_animationManager = 
                new Managing.AnimationManager(new Helper.RetroHelper.MainFormDrawing(m_mainformDrawing.Invoke));


            // The animation manager gets its own delegate wrapping the host's Invoke, so its
            // repaint requests reach the same host callback.
            m_animationManager.StartAnimationNotificationEvent    
                                    += m_animationManager_StartAnimetionNotificationEvent;
            m_animationManager.CompleteAnimationNotificationEvent 
                                    += m_animationManager_CompleteAnimationNotificationEvent;

            // カテゴリー数をセットしてスクロール管理機能を生成
            m_scrollManager = new Managing.ScrollManager(m_categoryManager.NumberOfCategory);

            // The scroll manager starts with the category count and then gets one sound entry per
            // category from NumberOfSounds; GetSoundCurrentScrollPosition is later looked up by
            // these category names.
            m_scrollManager.ScrollingSound    += m_scrollManager_ScrollingSound;
            m_scrollManager.ScrollingCategory += m_scrollManager_ScrollingCategory;

            // OtherScrollingManagerのリストに値を追加
            foreach ( System.Collections.Generic.KeyValuePair<string, int> element in m_categoryManager.NumberOfSounds )
            {
                // Each key is a category name and each value that category's number of sounds.
                m_scrollManager.AddManagingItemOfSound(element.Key, element.Value);
            }

            // スクロールアロー機能を生成
            m_scrollArrow = new ScrollArrowController(m_mainformDrawing);

            // カテゴリースクロールの矢印イベント追加
            m_scrollArrow.UpArrowMouseUp   += m_scrollArrow_UpArrowMouseUp;
            // The arrow controller is added as a child so its own mouse handling can raise these
            // events.
            m_scrollArrow.DownArrowMouseUp += m_scrollArrow_DownArrowMouseUp;

            // 子コントロールにAdd
            Controls.Add(m_scrollArrow);
        }

        //=====================================================================
        /// <summary>
        /// 関　数：MainScreen_MouseMove
        /// 概　要：マウスが動いた時に発生する機能
        /// 戻り値：void
        /// 引　数：sender and MouseEventArgs e
        /// 備　考：
        /// </summary>
        //=====================================================================
        private void MainScreen_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover is checked for both lists on every move, and this is the only path by which
            // the cursor position reaches the category manager.
            m_categoryManager.CheckCategoryHover(e.Location);
            m_categoryManager.CheckSoundHover(e.Location);
            // A repaint is requested on every mouse move, whether or not the hover changed.
            m_mainformDrawing.Invoke();
        }

        //=====================================================================
        /// <summary>
        /// 関　数：MainScreen_MouseClick
        /// 概　要：マウスがクリックした時発生する機能
        /// 戻り値：void
        /// 引　数：sender and MouseEventArgs e
        /// 備　考：
        /// </summary>
        //=====================================================================
        private void MainScreen_MouseClick(object sender, MouseEventArgs e)
        {
            // No position is passed, so what counts as clicked depends on the manager's own state
            // from the hover checks before the click.
            m_categoryManager.CheckCategorySelect();
            m_categoryManager.CheckSoundSelect();
            m_mainformDrawing.Invoke();
        }

        //=====================================================================
        /// <summary>
        /// 関　数：MainScreen_MouseLeave
        /// 概　要：マウスカーソルがMainScreenから離れた後発生する機能
        /// 戻り値：void
        /// 引　数：sender/e
        /// 備　考：
        /// </summary>
        //=====================================================================
        private void MainScreen_MouseLeave(object sender, System.EventArgs e)
        {
            // マウスが離れた場合はHover機能をキャンセル
            m_categoryManager.CheckCategoryHover(Retro.Helper.RetroHelper.SizeToPoint(this.Size));
            // Hover is checked against a point built from this control's Size instead of the
            // cursor; unlike MouseMove, no repaint is requested here.
            m_categoryManager.CheckSoundHover(Retro.Helper.RetroHelper.SizeToPoint(this.Size));
        }

        //=====================================================================
        /// <summary>
        /// 関　数：MainScreen_MouseWheel
        /// 概　要：コントロールの上でマウスホイールが回されたときに発生する機能
        /// 戻り値：void
        /// 引　数：sender/e
        /// 備　考：
        /// </summary>
        //=====================================================================
        private void MainScreen_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only the sign of Delta matters: a forward notch such as +120 scrolls categories
            // negative, a backward notch such as -120 scrolls them positive, and zero scrolls
            // neither.
            if ( System.Math.Sign(e.Delta) == 1 )
            {
                // ScrollWheel Forward
                CategoryScrollingNegative();                
            }
            else if ( System.Math.Sign(e.Delta) == -1 )
            {
                // ScrollWheel Backward
                CategoryScrollingPositive();
            }
            // The repaint is requested even when Delta is zero and nothing scrolled.
            m_mainformDrawing.Invoke();
        }

        #endregion
    }
}
