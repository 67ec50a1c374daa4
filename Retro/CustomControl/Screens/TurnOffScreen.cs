/*
 * Fades the last screen image out and then reports completion. The constructor wires a Sprite so
 * that each update asks the main form to redraw, and the sprite's completion raises
 * TurnOffCompleted; StartAnime only starts that sprite. Each DrawingByGraphics call builds a copy
 * of the source image whose alpha is scaled by (100 - CurrentFrameCount) / 100, and it stretches
 * that copy over this control's Location and Size.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Retro.Data;
using Retro.GUI.Helper;
using Retro.Helper;

namespace Retro.CustomControl.Screens
{
    /// <summary>
    /// ゲーム終了画面の表示を制御するクラスです。
    /// </summary>
    public class TurnOffScreen : UserControl, IRetroCustomControl, IRetroScreen
    {
        #region 属性

        /// <summary>
        /// メインフォームの描画を制御するためのメソッドのためのデリゲートです。
        /// </summary>
        private RetroHelper.MainFormDrawing m_mainformDrawing;

        private Sprite m_sprite;

        /// <summary>
        /// Holds the caller's image by reference and never disposes it, so the caller must keep it
        /// alive until the fade ends.
        /// </summary>
        private Image m_sourceImage;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        #endregion 属性

        #region イベント

        /// <summary>
        /// Raised when the sprite completes; nothing is raised if no handler is attached.
        /// </summary>
        public event Sprite.SpriteEventHandler TurnOffCompleted;

        #endregion イベント

        #region コンストラクタ

        /// <summary>
        /// <see cref="TurnOffScreen"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="mainformDrawing">
        /// メインフォームの描画を制御するためのメソッドのためのデリゲートです。
        /// </param>
        /// <param name="lastScreenImage">フェードアウトさせる最後の画面の画像です。</param>
        public TurnOffScreen(RetroHelper.MainFormDrawing mainformDrawing, Image lastScreenImage)
        {
            InitializeComponent();

            this.m_mainformDrawing = mainformDrawing;

            m_sourceImage = lastScreenImage;

            // All sprite wiring happens here, so StartAnime needs no further setup before
            // starting.
            m_sprite = new Sprite(5, 100);
            m_sprite.CompletedNotification += m_sprite_CompletedNotification;
            m_sprite.BeforeLoopSleep = true;
            m_sprite.SpriteUpdate += m_sprite_SpriteUpdate;
        }

        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// 描画します。
        /// </summary>
        /// <param name="graphics">Fromで指定されのgraphics</param>
        public void DrawingByGraphics(Graphics graphics)
        {
            // A newly faded copy of the source image is built for every draw, and released after it.
            using (Image image = GetDrawingImage())
            {
                graphics.DrawImage(image, new Rectangle(Location, Size));
            }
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
        /// このアニメを開始する。
        /// </summary>
        public void StartAnime()
        {
            m_sprite.StartAnime();
        }

        /// <summary>
        /// 描画イメージを作る。
        /// </summary>
        /// <returns></returns>
        private Image GetDrawingImage()
        {
            // The matrix is the identity except for alpha: Matrix33 scales every pixel's alpha by
            // (100 - frame) / 100, so frame 25 gives 0.75 and frame 100 gives a fully transparent
            // image.
            ColorMatrix colorMatrix = new ColorMatrix();
            colorMatrix.Matrix00 = 1;
            colorMatrix.Matrix11 = 1;
            colorMatrix.Matrix22 = 1;
            colorMatrix.Matrix33 = (100 - m_sprite.CurrentFrameCount) / 100f;
            colorMatrix.Matrix44 = 1;

            ImageAttributes imgAttribute = new ImageAttributes();
            imgAttribute.SetColorMatrix(colorMatrix);

            //新しい画像を作る
            Image newImage = new Bitmap(m_sourceImage.Width, m_sourceImage.Height);
            //新規のGraphicsを作る
            Graphics g = Graphics.FromImage(newImage);
            //描画してみる
            g.DrawImage(m_sourceImage,
                new Rectangle(0, 0, newImage.Width, newImage.Height),
                0, 0, m_sourceImage.Width, m_sourceImage.Height,
                GraphicsUnit.Pixel,
                imgAttribute);
            g.Dispose();
            imgAttribute.Dispose();

            return newImage;
        }

        /// <summary>
        /// アニメが終わったのでイベント通知を行う。
        /// </summary>
        private void m_sprite_CompletedNotification()
        {
            if (TurnOffCompleted != null)
            {
                TurnOffCompleted.Invoke();
            }
        }

        /// <summary>
        /// Updates carry no fade state, because the fade is recomputed from CurrentFrameCount at
        /// draw time, so this only requests a redraw.
        /// </summary>
        private void m_sprite_SpriteUpdate()
        {
            m_mainformDrawing();
        }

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
            // TurnOffScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "TurnOffScreen";
            this.Size = new System.Drawing.Size(588, 409);
            this.ResumeLayout(false);
        }

        #endregion メソッド
    }
}
