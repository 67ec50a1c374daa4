using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Retro.Data;
using Retro.GUI.Helper;
using Retro.Helper;

namespace Retro.CustomControl.Screens
{
    /// <summary>
    /// スタートアップ画面を制御するクラスです。
    /// </summary>
    public class StartUpScreen : UserControl, IRetroCustomControl, IRetroScreen
    {
        #region 属性

        /// <summary>
        /// メインフォームの描画を制御するためのメソッドのためのデリゲートです。
        /// </summary>
        private RetroHelper.MainFormDrawing m_mainformDrawing;

        /// <summary>
        /// Drives the animation. Every initializing helper except DownPixel's replaces the
        /// IntervalMillSecond and NumberOfFame that StartStartUpAnimation sets, and WaveAnimation
        /// reads its CurrentFrameCount.
        /// </summary>
        private Sprite m_sprite;

        /// <summary>
        /// ロゴのアニメーションデータです。
        /// </summary>
        private AnimationData[,] m_animationDataArray;

        /// <summary>
        /// コピーライトの画像です。
        /// </summary>
        private Image m_copyrightImage;

        /// <summary>
        /// ロゴの描画開始位置です。
        /// </summary>
        private Point m_logoDrawLocation;

        /// <summary>
        /// コピーライトの描画開始位置です。
        /// </summary>
        private Point m_copyrightDrawLocation;

        private const int m_sZoom = 3;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        #endregion 属性

        #region コンストラクタ

        /// <summary>
        /// <see cref="StartUpScreen"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="mainformDrawing">
        /// メインフォームの描画を制御するためのメソッドのためのデリゲートです。
        /// </param>
        public StartUpScreen(RetroHelper.MainFormDrawing mainformDrawing)
        {
            // The designer size of 588 by 409 set here is also the size of the off-screen bitmap
            // in DrawingByGraphics, unless the control is later resized.
            InitializeComponent();

            this.m_mainformDrawing = mainformDrawing;

            //リソースからロゴとコピーライト情報を取り込んでいきます
            foreach (var resourceName in typeof(MainForm).Assembly.GetManifestResourceNames())
            {
                //ロゴデータの場合
                if (resourceName.Contains(@"Console.StartUp."))
                {
                    //ロゴなら
                    if (resourceName.Contains("Logo.png"))
                    {
                        // The logo bitmap is only sampled to build m_animationDataArray and is
                        // disposed right after. The Bitmap(Type, string) constructor qualifies the
                        // name with MainForm's namespace, which is why "Retro." is removed from
                        // the manifest name.
                        using (Bitmap logo = new Bitmap(typeof(MainForm), resourceName.Replace("Retro.", "")))
                        {
                            m_animationDataArray = GetAnimationDataArray(logo);
                        }

                    }//コピーライト情報なら
                    else if (resourceName.Contains("Copyright.png"))
                    {
                        m_copyrightImage = new Bitmap(typeof(MainForm), resourceName.Replace("Retro.", ""));
                    }

                }//描画開始情報の場合
                else if (resourceName.Contains("DrawPoint.StartUp."))
                {
                    //ロゴなら
                    if (resourceName.Contains("Logo.png"))
                    {
                        // A draw-point resource carries its information only in its dimensions:
                        // RetroHelper.SizeToPoint converts the placeholder's Size into the logo's
                        // top-left screen position.
                        using (Bitmap point = new Bitmap(typeof(MainForm), resourceName.Replace("Retro.", "")))
                        {
                            m_logoDrawLocation = RetroHelper.SizeToPoint(point.Size);
                        }

                    }//コピーライト情報なら
                    else if (resourceName.Contains("Copyright.png"))
                    {
                        using (Bitmap point = new Bitmap(typeof(MainForm), resourceName.Replace("Retro.", "")))
                        {
                            m_copyrightDrawLocation = RetroHelper.SizeToPoint(point.Size);
                        }
                    }

                }
            }

            // The sprite is created here, but it is configured and started only by
            // StartStartUpAnimation.
            m_sprite = new Sprite(20);
        }

        #endregion コンストラクタ

        #region イベント

        /// <summary>
        /// ゲームの起動が完了したときのイベントハンドラです。
        /// </summary>
        public event Sprite.SpriteEventHandler StartUpCompleted;

        #endregion イベント

        #region メソッド

        /// <summary>
        /// 描画します。
        /// </summary>
        /// <param name="graphics">
        /// 描画するときに使用するグラフィックオプジェクトです。
        /// </param>
        public void DrawingByGraphics(Graphics graphics)
        {
            // While IsRunning is false nothing is drawn, so the caller's Graphics keeps whatever
            // it already had. Past this point the logo resource must have been loaded, because
            // m_animationDataArray is read.
            if (!m_sprite.IsRunning) return;

            //描画用Bitmap
            Bitmap gameScreenImage = new Bitmap(this.Width, this.Height);

            //描画先
            Graphics gameScreenGraphics = Graphics.FromImage(gameScreenImage);

            //ダウンピクセルの幅と高さを取得
            int iWidth = m_animationDataArray.GetUpperBound(0);
            // Upper bounds are inclusive, so the loops run up to and including them. Every method
            // here walks the array the same way, with index 0 as x and index 1 as y.
            int iHeight = m_animationDataArray.GetUpperBound(1);

            //全てのターゲットを描画する。
            for (int i = m_animationDataArray.GetLowerBound(0); i <= iWidth; i++)
            {
                for (int j = m_animationDataArray.GetLowerBound(1); j <= iHeight; j++)
                {
                    AnimationData target = m_animationDataArray[i, j];
                    // Cells for non-white logo pixels are null and are never drawn.
                    if (target == null) continue;

                    //描画する範囲を現在の位置とズームを使って作ります。
                    Rectangle drawingRectangle = new Rectangle();
                    // Example: a cell at (10, 4) with the logo at (50, 20) is filled as a 3-by-3
                    // square at (10 * 3 + 50, 4 * 3 + 20) = (80, 32). Cells placed outside the
                    // logo's own area, as the interleaved animations start them, are drawn there
                    // too.
                    drawingRectangle.Location = new Point(target.CurrentPosition.X * m_sZoom
                        + m_logoDrawLocation.X, target.CurrentPosition.Y * m_sZoom + m_logoDrawLocation.Y);
                    drawingRectangle.Size = new Size(m_sZoom, m_sZoom);

                    // Cells hidden by the Randomized animation are skipped until it turns them on.
                    if (target.IsDraw)
                    {
                        gameScreenGraphics.FillRectangle(Brushes.White, drawingRectangle);
                    }

                }
            }

            //コピーライト情報は一緒に
            gameScreenGraphics.DrawImage(m_copyrightImage,
                new Rectangle(m_copyrightDrawLocation, m_copyrightImage.Size));

            //最後にオブジェクトを配置する。
            graphics.DrawImage(gameScreenImage, new Rectangle(Location, Size));

            //いちおDispose
            gameScreenGraphics.Dispose();
            // Both objects are created anew on each call, and they are released only after the
            // frame has been copied to the caller's Graphics.
            gameScreenImage.Dispose();
        }

        /// <summary>
        /// 画面を閉じていい物かどうか確認を取る。
        /// </summary>
        public DialogResult ConfirmClose(Point formLocation)
        {
            // Always returns None, whatever formLocation is.
            return DialogResult.None;
        }

        /// <summary>
        /// スクリーンショット用の画像を返す。
        /// 今はnull
        /// </summary>
        /// <returns></returns>
        public Image GetScreenImage()
        {
            return null;
        }


        /// <summary>
        /// スタートアップアニメを開始する。
        /// </summary>
        public void StartStartUpAnimation()
        {
            //スプライトのイベントハンドラをセット
            m_sprite.CompletedNotification += m_sprite_CompletedNotification;

            m_sprite.BeforeLoopSleep = true;

            #region 標準のアニメ定義

            // These are the defaults DownPixel runs with, because its initializer sets no timing
            // of its own; the other initializers overwrite both values when they run.
            m_sprite.IntervalMillSecond = 20;
            m_sprite.NumberOfFame = 100;

            #endregion 標準のアニメ定義

            // Any failure in the reflection lookup lands in the catch, and DownPixel is used
            // instead. Such failures include finding no tagged Initialize method, a name used
            // twice, or an Initialize name without a matching Update method.
            try
            {
                Dictionary<string, Sprite.SpriteEventHandler> dicInitializingHelpers = GetAnimationInitializeHelpers();
                Dictionary<string, Sprite.SpriteEventHandler> dicUpdateHelpers = GetAnimationUpdateHelpers();

                //ランダムにアニメーションを選択
                string selctKey = dicInitializingHelpers.Keys.ToArray()[RetroHelper.s_Random.Next(dicInitializingHelpers.Keys.Count)];
                // The shared attribute name links the two helpers, so a new animation needs an
                // Initialize method and an Update method that carry the same name.
                m_sprite.StartNotification += dicInitializingHelpers[selctKey];
                m_sprite.SpriteUpdate += dicUpdateHelpers[selctKey];
            }
            catch
            {
                m_sprite.StartNotification += DownPixelInitializing;
                m_sprite.SpriteUpdate += DownPixelAnimation;
            }

            //スプライトアニメ開始
            m_sprite.StartAnime();
        }

        /// <summary>
        /// スプライトアニメが完了したときに呼び出されるメソッドです。
        /// Retroゲーム起動アニメを終わらさなければならないので、
        /// フォームに通知を飛ばします。
        /// </summary>
        private void m_sprite_CompletedNotification()
        {
            StartUpCompleted();
        }

        /// <summary>
        /// ロゴのための<see cref="AnimationData"/>配列を作ります。
        /// </summary>
        /// <param name="source">ロゴビットマップ</param>
        /// <returns>AminationData配列</returns>
        private AnimationData[,] GetAnimationDataArray(Bitmap source)
        {
            //ビットマップの大きさで宣言
            AnimationData[,] result = new AnimationData[source.Width, source.Height];

            // Example: a 200-by-50 logo gives a [200, 50] array. A cell is non-null only where the
            // pixel's ARGB equals opaque white, and each such cell is homed at its own pixel
            // coordinate; near-white or semi-transparent pixels stay null.
            for (int i = 0; i < source.Width; i++)
            {
                for (int j = 0; j < source.Height; j++)
                {
                    result[i, j] = null;

                    //ビットマップで白だったら
                    if (source.GetPixel(i, j).ToArgb() == Color.White.ToArgb())
                    {
                        //描画して良いオブジェクトとして初期化して格納
                        result[i, j] = new AnimationData(new Point(i, j));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// アニメーションの初期化メソッドを返す。
        /// </summary>
        /// <returns>Dictionary型</returns>
        private Dictionary<string, Sprite.SpriteEventHandler> GetAnimationInitializeHelpers()
        {
            // Scans this type's non-public instance methods, which include the private helpers
            // below.
            Dictionary<string, Sprite.SpriteEventHandler> dicInitializingHelpers = new Dictionary<string, Sprite.SpriteEventHandler>();

            //このクラスからメソッドを全て取り出します
            foreach (MethodInfo info in this.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                //メソッドの所持するカスタム属性を検索
                foreach (object customAttribute in info.GetCustomAttributes(false))
                {
                    // Only the first custom attribute of each method is examined, because both
                    // paths through the inner loop end with break. A method whose first attribute
                    // is not an Initialize AnimationHelperAttribute is skipped.
                    AnimationHelperAttribute attribute = customAttribute as AnimationHelperAttribute;

                    //初期化用ヘルパー以外は無視
                    if (attribute == null || attribute.Kind != AnimationHelperAttribute.KindOfHelper.Initialize) break;

                    // The delegate is bound to this instance by method name, so each tagged method
                    // must match Sprite.SpriteEventHandler, as the helpers here do with no
                    // parameters and no result.
                    Sprite.SpriteEventHandler del = (Sprite.SpriteEventHandler)Delegate.CreateDelegate(
                       typeof(Sprite.SpriteEventHandler), this, info.Name);

                    // Add throws on a duplicate name, and the catch in StartStartUpAnimation turns
                    // that into the DownPixel fallback.
                    dicInitializingHelpers.Add(attribute.Name, del);
                    break;
                }
            }

            return dicInitializingHelpers;
        }

        /// <summary>
        /// アニメーションの実行中メソッドを返す。
        /// </summary>
        /// <returns>Dictionary型</returns>
        private Dictionary<string, Sprite.SpriteEventHandler> GetAnimationUpdateHelpers()
        {
            // Mirrors GetAnimationInitializeHelpers but keeps only Update helpers. The two
            // dictionaries must end up with the same keys for the random pick to succeed.
            Dictionary<string, Sprite.SpriteEventHandler> dicUpdateHelpers = new Dictionary<string, Sprite.SpriteEventHandler>();

            //このクラスからメソッドを全て取り出します
            foreach (MethodInfo info in this.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                //メソッドの所持するカスタム属性を検索
                foreach (object customAttribute in info.GetCustomAttributes(false))
                {
                    AnimationHelperAttribute attribute = customAttribute as AnimationHelperAttribute;

                    //更新用ヘルパー以外は無視
                    if (attribute == null || attribute.Kind != AnimationHelperAttribute.KindOfHelper.Update) break;

                    Sprite.SpriteEventHandler del = (Sprite.SpriteEventHandler)Delegate.CreateDelegate(
                       typeof(Sprite.SpriteEventHandler), this, info.Name);

                    dicUpdateHelpers.Add(attribute.Name, del);
                    break;
                }
            }

            return dicUpdateHelpers;
        }

        #region　Retro起動アニメの種類

        #region ダウンピクセル

        /// <summary>
        /// ダウンピクセルのための初期化メソッドです。
        /// このメソッド名はGetAnimationHelpers()で自動的に識別されます。
        /// よって、安易に変えないでください。
        /// </summary>
        [AnimationHelperAttribute("DownPixel", AnimationHelperAttribute.KindOfHelper.Initialize)]
        private void DownPixelInitializing()
        {
            // Every logo cell starts at the top row of its own column, with a velocity of one row
            // down.
            int iWidth = m_animationDataArray.GetUpperBound(0);
            int iHeight = m_animationDataArray.GetUpperBound(1);
            //全てのターゲットを動かす。
            for (int i = m_animationDataArray.GetLowerBound(0); i <= iWidth; i++)
            {
                for (int j = m_animationDataArray.GetLowerBound(1); j <= iHeight; j++)
                {
                    AnimationData target = m_animationDataArray[i, j];

                    if (target != null)
                    {
                        target.CurrentPosition = new Point(target.LastPosition.X, 0);
                        target.Velocity = new Point(0, 1);
                    }
                }
            }
        }

        /// <summary>
        /// ダウンピクセルのためのアニメーションメソッドです。
        /// このメソッド名はGetAnimationHelpers()で自動的に識別されます。
        /// よって、安易に変えないでください。
        /// </summary>
        [AnimationHelperAttribute("DownPixel", AnimationHelperAttribute.KindOfHelper.Update)]
        private void DownPixelAnimation()
        {
            //ダウンピクセルの幅と高さを取得
            int iWidth = m_animationDataArray.GetUpperBound(0);
            int iHeight = m_animationDataArray.GetUpperBound(1);

            //全てのターゲットを動かす。
            for (int i = m_animationDataArray.GetLowerBound(0); i <= iWidth; i++)
            {
                for (int j = m_animationDataArray.GetLowerBound(1); j <= iHeight; j++)
                {
                    AnimationData target = m_animationDataArray[i, j];

                    if (target != null)
                    {
                        // A cell stops once it reaches its home row. A cell homed at y = 30
                        // arrives after 30 updates, and one homed at y = 0 never moves.
                        if (target.CurrentPosition.Y < target.LastPosition.Y)
                        {
                            target.CurrentPosition = new Point(target.CurrentPosition.X + target.Velocity.X,
                                target.CurrentPosition.Y + target.Velocity.Y);
                        }

                    }
                }
            }

            // Each update ends by calling the main-form drawing delegate, and so does every other
            // update helper.
            m_mainformDrawing();
        }

        #endregion 

        #region ランダム

        /// <summary>
        /// ランダムのための初期化メソッドです。
        /// このメソッド名はGetAnimationHelpers()で自動的に識別されます。
        /// よって、安易に変えないでください。
        /// </summary>
        [AnimationHelperAttribute("Randomized", AnimationHelperAttribute.KindOfHelper.Initialize)]
        private void RandomizedInitializing()
        {
            // The frame count scales with the array: a 200-by-50 logo has a Length of 10,000 and
            // so gets 100 frames. Length counts null cells too, not just the white pixels.
            m_sprite.IntervalMillSecond = 40;
            m_sprite.NumberOfFame = m_animationDataArray.Length / 100;

            int iWidth = m_animationDataArray.GetUpperBound(0);
            int iHeight = m_animationDataArray.GetUpperBound(1);
            //全てのターゲットを動かす。
            for (int i = m_animationDataArray.GetLowerBound(0); i <= iWidth; i++)
            {
                for (int j = m_animationDataArray.GetLowerBound(1); j <= iHeight; j++)
                {
                    AnimationData target = m_animationDataArray[i, j];

                    if (target != null)
                    {
                        // All cells start hidden, and each update turns some of them back on at
                        // random.
                        target.IsDraw = false;
                    }
                }
            }
        }

        /// <summary>
        /// ランダムピクセルをするためのアニメーションメソッドです。
        /// このメソッド名はGetAnimationHelpers()で自動的に識別されます。
        /// よって、安易に変えないでください。
        /// </summary>
        [AnimationHelperAttribute("Randomized", AnimationHelperAttribute.KindOfHelper.Update)]
        private void RandomizedAnimation()
        {
            // This is the number of cells revealed per update, for example 10,000 / 100 = 100.
            // Because Length includes null cells, later updates can find no hidden cell left.
            int iIncrease = m_animationDataArray.Length / m_sprite.NumberOfFame;

            //現在描画できない物を探します。
            List<Tuple<int, int>> drawableTargetList = new List<Tuple<int, int>>();
            for (int i = 0; i < m_animationDataArray.GetLength(0); i++)
            {
                for (int j = 0; j < m_animationDataArray.GetLength(1); j++)
                {
                    if (m_animationDataArray[i, j] != null && m_animationDataArray[i, j].IsDraw == false)
                        drawableTargetList.Add(new Tuple<int, int>(i, j));
                }
            }

            // The loop stops after iIncrease picks or as soon as no hidden cell is left. Each pick
            // is removed from the list, so no cell is chosen twice in one update.
            int counter = 0;
            do
            {
                //もう残っていなければ終了
                if (drawableTargetList.Count <= 0) break;

                //ランダムにターゲットを選びます
                Tuple<int, int> selectedTarget = drawableTargetList[RetroHelper.s_Random.Next(drawableTargetList.Count)];

                //描画可能に設定
                m_animationDataArray[selectedTarget.Item1, selectedTarget.Item2].IsDraw = true;

                //描画リストから外す
                drawableTargetList.Remove(selectedTarget);

                counter++;
            } while (counter != iIncrease);


            m_mainformDrawing();
        }

        #endregion

        #region 波平均

        //描画が乱発している感じがするのでそれっぽいペースに。

        /// <summary>
        /// 波平均のための初期化メソッドです。
        /// このメソッド名はGetAnimationHelpers()で自動的に識別されます。
        /// よって、安易に変えないでください。
        /// </summary>
        [AnimationHelperAttribute("InterleavedHorizontal", AnimationHelperAttribute.KindOfHelper.Initialize)]
        private void InterleavedHorizontalInitializing()
        {
            // The frame count is the logo width plus 50, so the longest trip, width - 1 steps from
            // one edge to the other, fits with frames to spare.
            m_sprite.IntervalMillSecond = 10;
            m_sprite.NumberOfFame = m_animationDataArray.GetLength(0) + 50;

            int iWidth = m_animationDataArray.GetUpperBound(0);
            int iHeight = m_animationDataArray.GetUpperBound(1);
            //全てのターゲットを動かす。
            for (int i = m_animationDataArray.GetLowerBound(0)
                ; i <= iWidth; i++)
            {
                for (int j = m_animationDataArray.GetLowerBound(1)
                    ; j <= iHeight; j++)
                {
                    AnimationData target = m_animationDataArray[i, j];

                    if (target != null)
                    {
                        // Rows alternate: even rows slide in from the left edge moving right, and
                        // odd rows slide in from the right edge moving left. In a 100-wide logo, a
                        // cell homed at (40, 3) starts at (99, 3) and needs 59 leftward steps.
                        int lastYPos = target.LastPosition.Y;

                        //ターゲットの高さが偶数だったら
                        if (lastYPos % 2 == 0)
                        {
                            //左端に配置して
                            target.CurrentPosition = new Point(0, lastYPos);

                            //進行方向は右方向にします。
                            target.Velocity = new Point(1, 0);
                        }
                        else//偶数以外だったら
                        {
                            //右端に配置して
                            target.CurrentPosition = new Point(m_animationDataArray.GetLength(0) - 1, lastYPos);

                            //進行方向は左方向にします。
                            target.Velocity = new Point(-1, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 波平均のためのアニメーションメソッドです。
        /// このメソッド名はGetAnimationHelpers()で自動的に識別されます。
        /// よって、安易に変えないでください。
        /// </summary>
        [AnimationHelperAttribute("InterleavedHorizontal", AnimationHelperAttribute.KindOfHelper.Update)]
        private void InterleavedHorizontalAnimation()
        {
            int iWidth = m_animationDataArray.GetUpperBound(0);
            int iHeight = m_animationDataArray.GetUpperBound(1);

            //全てのターゲットを動かす。
            for (int i = m_animationDataArray.GetLowerBound(0); i <= iWidth; i++)
            {
                for (int j = m_animationDataArray.GetLowerBound(1); j <= iHeight; j++)
                {
                    AnimationData target = m_animationDataArray[i, j];

                    if (target != null)
                    {
                        // A cell moves one column per update until its x equals its home column,
                        // and then it stays there.
                        if (target.CurrentPosition.X != target.LastPosition.X)
                        {
                            target.CurrentPosition = new Point(target.CurrentPosition.X + target.Velocity.X,
                                target.CurrentPosition.Y);
                        }
                    }
                }
            }
            m_mainformDrawing();
        }

        #endregion

        #region 縦波平均

        //描画が乱発している感じがするのでそれっぽいペースに。

        /// <summary>
        /// 縦波平均のための初期化メソッドです。
        /// このメソッド名はGetAnimationHelpers()で自動的に識別されます。
        /// よって、安易に変えないでください。
        /// </summary>
        [AnimationHelperAttribute("InterleavedVertical", AnimationHelperAttribute.KindOfHelper.Initialize)]
        private void InterleavedVerticalInitializing()
        {
            m_sprite.IntervalMillSecond = 20;
            // The frame count is the logo height plus 75; the longest trip is height steps, for a
            // cell coming down.
            m_sprite.NumberOfFame = m_animationDataArray.GetLength(1) + 75;

            //横に幾分ずらして縦に波平均に配置したいときはここを変えてください。
            int iVerticalChanger = 7;

            int iWidth = m_animationDataArray.GetUpperBound(0);
            int iHeight = m_animationDataArray.GetUpperBound(1);
            //全てのターゲットを動かす。
            for (int i = m_animationDataArray.GetLowerBound(0)
                ; i <= iWidth; i++)
            {
                for (int j = m_animationDataArray.GetLowerBound(1)
                    ; j <= iHeight; j++)
                {
                    AnimationData target = m_animationDataArray[i, j];

                    // Columns are grouped into seven bands by (X * 7) / width. Even bands drop in
                    // from one logo height above, and odd bands rise from one height minus one
                    // below. In a 140-wide logo, columns 0 to 19 form band 0 and fall, columns 20
                    // to 39 form band 1 and rise, and so on.
                    if (target != null)
                    {
                        //ターゲットの横の位置が偶数だったら
                        if ((((target.LastPosition.X * iVerticalChanger) / m_animationDataArray.GetLength(0)) % 2) == 0)
                        {
                            //上端に配置して
                            target.CurrentPosition = new Point(target.LastPosition.X,
                                target.LastPosition.Y - m_animationDataArray.GetLength(1));

                            //進行方向は下方向にします。
                            target.Velocity = new Point(0, 1);
                        }
                        else//偶数以外だったら
                        {
                            //下端に配置して
                            target.CurrentPosition = new Point(target.LastPosition.X,
                                target.LastPosition.Y + m_animationDataArray.GetLength(1) - 1);

                            //進行方向は上方向にします。
                            target.Velocity = new Point(0, -1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 縦波平均のためのアニメーションメソッドです。
        /// このメソッド名はGetAnimationHelpers()で自動的に識別されます。
        /// よって、安易に変えないでください。
        /// </summary>
        [AnimationHelperAttribute("InterleavedVertical", AnimationHelperAttribute.KindOfHelper.Update)]
        private void InterleavedVerticalAnimation()
        {
            int iWidth = m_animationDataArray.GetUpperBound(0);
            int iHeight = m_animationDataArray.GetUpperBound(1);

            //全てのターゲットを動かす。
            for (int i = m_animationDataArray.GetLowerBound(0); i <= iWidth; i++)
            {
                for (int j = m_animationDataArray.GetLowerBound(1); j <= iHeight; j++)
                {
                    AnimationData target = m_animationDataArray[i, j];

                    if (target != null)
                    {
                        // A cell moves one row per update in its Velocity direction until its y
                        // equals its home row.
                        if (target.CurrentPosition.Y != target.LastPosition.Y)
                        {
                            target.CurrentPosition = new Point(target.CurrentPosition.X,
                                target.CurrentPosition.Y + target.Velocity.Y);
                        }
                    }
                }
            }
            m_mainformDrawing();
        }

        #endregion

        #region 波
        /// <summary>
        /// 波のための初期化メソッドです。
        /// このメソッド名はGetAnimationHelpers()で自動的に識別されます。
        /// よって、安易に変えないでください。
        /// </summary>
        [AnimationHelperAttribute("Wave", AnimationHelperAttribute.KindOfHelper.Initialize)]
        private void WaveInitializing()
        {
            // A fixed 250 frames: WaveAnimation moves cells during the first 180 and leaves the
            // last 70 as a still pause.
            m_sprite.IntervalMillSecond = 10;
            m_sprite.NumberOfFame = 250;

            int iWidth = m_animationDataArray.GetUpperBound(0);
            int iHeight = m_animationDataArray.GetUpperBound(1);
            //全てのターゲットを動かす。
            for (int i = m_animationDataArray.GetLowerBound(0); i <= iWidth; i++)
            {
                for (int j = m_animationDataArray.GetLowerBound(1); j <= iHeight; j++)
                {
                    AnimationData target = m_animationDataArray[i, j];

                    if (target != null)
                    {
                        // Cells start at home with no velocity, because the wave is computed from
                        // the frame number, not from Velocity.
                        target.CurrentPosition = new Point(target.LastPosition.X, target.LastPosition.Y);
                        target.Velocity = new Point(0, 0);
                    }
                }
            }
        }

        /// <summary>
        /// 波をするためのアニメーションメソッドです。
        /// このメソッド名はGetAnimationHelpers()で自動的に識別されます。
        /// よって、安易に変えないでください。
        /// </summary>
        [AnimationHelperAttribute("Wave", AnimationHelperAttribute.KindOfHelper.Update)]
        private void WaveAnimation()
        {
            int currentFrame = m_sprite.CurrentFrameCount;
            int iPause = 70;
            // With 250 frames and a 70-frame pause, motion runs while currentFrame is below 180.
            // After that, positions stay where the last moving frame set them.
            int totalFrame = m_sprite.NumberOfFame - iPause;

            //sinカーブで-1～1の値を返す
            if (currentFrame < totalFrame)
            {
                //ダウンピクセルの幅と高さを取得
                int iWidth = m_animationDataArray.GetUpperBound(0);
                int iHeight = m_animationDataArray.GetUpperBound(1);

                //全てのターゲットを動かす。
                for (int i = m_animationDataArray.GetLowerBound(0); i <= iWidth; i++)
                {
                    for (int j = m_animationDataArray.GetLowerBound(1); j <= iHeight; j++)
                    {
                        AnimationData target = m_animationDataArray[i, j];

                        if (target != null)
                        {
                            // The sine completes four full periods over the motion frames (8π *
                            // 180 / 180). The same offset is applied to every cell, so the logo
                            // sways sideways as a whole.
                            float value = (float)Math.Sin(8 * (float)Math.PI * currentFrame / totalFrame);

                            //振れ幅は時間とともに小さくする
                            float halfWidth = 0.5f * m_animationDataArray.GetLength(0) * (totalFrame - currentFrame) / totalFrame;
                            // The amplitude shrinks linearly to zero. For a 100-wide logo at frame
                            // 9, sin(0.4π) is about 0.951 and halfWidth is 50 * 171 / 180 = 47.5,
                            // giving an offset of (int)45.17 = 45. At frame 179 halfWidth is under
                            // 1, so the cast truncates the offset to 0 and every cell is back
                            // home.
                            target.CurrentPosition = new Point(target.LastPosition.X + (int)((halfWidth * value)),
                                target.LastPosition.Y);
                        }
                    }
                }

            }

            m_mainformDrawing();
        }
        #endregion

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // StartUpScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "StartUpScreen";
            this.Size = new System.Drawing.Size(588, 409);
            this.ResumeLayout(false);
        }

        #endregion メソッド

        #region サブクラス・構造体など

        /// <summary>
        /// ダウンピクセルのためのアニメーションデータクラスです。
        /// </summary>
        private class AnimationData
        {
            #region 属性

            /// <summary>
            /// この物体の最終的な移動場所です。
            /// つまり、本来のいるべき場所。
            /// </summary>
            private readonly Point m_lastPosition;

            /// <summary>
            /// 現在の描画する位置です。
            /// </summary>
            private Point m_currentPosition;

            /// <summary>
            /// アニメーションの移動向きです。
            /// </summary>
            private Point m_velocity;

            /// <summary>
            /// 描画しても良いオブジェクトかどうかの設定です。
            /// </summary>
            private bool m_bIsDraw;

            #endregion 属性

            #region プロパティ

            /// <summary>
            /// この物体の最終的な移動場所です。
            /// </summary>
            public Point LastPosition
            {
                get { return m_lastPosition; }
            }

            /// <summary>
            /// 現在の描画する位置です。
            /// </summary>
            public Point CurrentPosition
            {
                get { return m_currentPosition; }
                set { m_currentPosition = value; }
            }

            /// <summary>
            /// アニメーションの移動向きです。
            /// </summary>
            public Point Velocity
            {
                get { return m_velocity; }
                set { m_velocity = value; }
            }

            /// <summary>
            /// 描画しても良いオブジェクトかどうかの設定です。
            /// </summary>
            public bool IsDraw
            {
                get { return m_bIsDraw; }
                set { m_bIsDraw = value; }
            }

            #endregion プロパティ

            #region コンストラクタ

            /// <summary>
            /// <see cref="AnimationData"/>クラスの新しいインスタンスを初期化します。
            /// </summary>
            /// <param name="LastPosition">終端座標</param>
            /// <param name="isDraw">描画して良いかどうか</param>
            public AnimationData(Point LastPosition, bool isDraw = true)
            {
                // Positions are in logo pixel coordinates; DrawingByGraphics scales them by
                // m_sZoom and offsets them by the logo location. A new cell starts at home with
                // zero velocity.
                m_lastPosition = LastPosition;
                m_currentPosition = LastPosition;
                m_velocity = Point.Empty;
                m_bIsDraw = isDraw;
            }

            /// <summary>
            /// <see cref="AnimationData"/>クラスの新しいインスタンスを初期化します。
            /// </summary>
            public AnimationData(Point LastPosition, Point initialPosition, Point initialVelocity, bool isDraw)
            {
                m_lastPosition = LastPosition;
                m_currentPosition = initialPosition;
                m_velocity = initialVelocity;
                m_bIsDraw = isDraw;
            }

            #endregion コンストラクタ
        }

        /// <summary>
        /// アニメーションヘルパークラスのための属性クラスです。
        /// </summary>
        private class AnimationHelperAttribute : Attribute
        {
            #region プロパティ

            /// <summary>
            /// ヘルパーの名前です。
            /// </summary>
            public string Name
            {
                // The Name pairs an Initialize helper with its Update helper, and it is also the
                // key the random pick chooses from.
                get { return m_name; }
            }

            /// <summary>
            /// ヘルパーの種類です。
            /// </summary>
            public KindOfHelper Kind
            {
                get { return m_kind; }
            }

            #endregion プロパティ

            #region ローカル変数

            /// <summary>
            /// ヘルパーの名前です。
            /// </summary>
            private string m_name = string.Empty;

            /// <summary>
            /// ヘルパーの種類です。
            /// </summary>
            private KindOfHelper m_kind;

            #endregion ローカル変数

            #region ローカル列挙型

            /// <summary>
            /// ヘルパーの種類を表す列挙型です。
            /// </summary>
            public enum KindOfHelper
            {
                Initialize,
                Update,
                Draw
            }

            #endregion ローカル列挙型

            #region コンストラクタ

            /// <summary>
            /// <see cref="AnimationHelperAttribute"/>クラスの新しいインスタンスを初期化します。
            /// </summary>
            /// <param name="name">ヘルパーの名前</param>
            /// <param name="kind">ヘルパーの種類</param>
            public AnimationHelperAttribute(string name, KindOfHelper kind)
            {
                m_name = name;
                m_kind = kind;
            }

            #endregion コンストラクタ
        }

        #endregion サブクラス・構造体など
    }
}
