/*
 * Borderless, in-window dialog that shows either a centred text label or a caller-supplied control
 * inside a framed content panel, with zero, one or two buttons chosen by MessageType. Every
 * constructor runs InitializeComponent first, then sizes the form, then sets up buttons and
 * content. SetFrame runs after sizing, so the tiled edge images match the anchored,
 * already-resized edge boxes. Frame images come from embedded resources in MainForm's assembly.
 * Only the control-hosting constructor keeps a MainFormDrawing callback, which it calls on mouse
 * moves.
 */
using Retro.Data;
using Retro.Helper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Retro.Forms;
using System.Reflection;

namespace Retro.Forms
{
    public partial class InScreenDialogBox : Form
    {
        #region Enum


        /// <summary>
        /// Selects the button layout in AddButtons. In the control-hosting constructor, None also
        /// pins the form to the requested size.
        /// </summary>
        public enum MessageType { Question, Warning, Confirm, List, Back, Serial, None }

        public enum SizeSate { Maximum, Minimum }

        #endregion


        #region Property

        /// <summary>
        /// Optional callback from the control-hosting constructor, called by
        /// InScreenDialogBox_MouseMove when it is not null.
        /// </summary>
        private RetroHelper.MainFormDrawing m_mainfromDrawing;

        #endregion


        #region Constructor
        /// <summary>
        /// In Screen Dialog Boxのコンストラクタ
        /// </summary>
        /// <param name="type">Dialog Boxの種類</param>
        /// <param name="text">出力するテキスト</param>
        /// <param name="caption">キャプション</param>
        /// <param name="sizeState">大きさ</param>
        public InScreenDialogBox(MessageType type, string text, string caption, SizeSate sizeState)
        {
            // Must come first because it creates every control the later steps touch.
            InitializeComponent();

            this.Text = caption;
            // Uses the designer limits directly: Maximum gives 588x409 and Minimum gives 250x200.
            switch (sizeState)
            {
                case SizeSate.Maximum:
                    this.Size = this.MaximumSize;
                    break;
                case SizeSate.Minimum:
                    this.Size = this.MinimumSize;
                    break;
            }

            AddButtons(type);

            AddLabel(text);

            SetFrame();
        }

        /// <summary>
        /// In Screen Dialog Boxのコンストラクタ
        /// </summary>
        /// <param name="type">Dialog Boxの種類</param>
        /// <param name="message">出力するテキスト</param>
        /// <param name="caption">キャプション</param>
        /// <param name="size">大きさ</param>
        public InScreenDialogBox(MessageType type, string message, string caption, Size size)
        {
            InitializeComponent();

            this.Text = caption;

            this.Size = CheckSize(size);

            AddButtons(type);

            AddLabel(message);

            SetFrame();
        }

        /// <summary>
        /// In Screen Dialog Boxのコンストラクタ
        /// </summary>
        /// <param name="type">Dialog Boxの種類</param>
        /// <param name="innerControl">中に入れるコントローラー</param>
        /// <param name="caption">キャプション</param>
        /// <param name="size">大きさ</param>
        public InScreenDialogBox(MessageType type, Control innerControl, string caption, Size size, RetroHelper.MainFormDrawing mainformDrawing = null)
        {
            InitializeComponent();

            this.Text = caption;
            // For None, the requested size skips CheckSize. Minimum, size and maximum are all set
            // to it, so the form cannot be resized away from it.
            if (type != MessageType.None)
            {
                this.Size = CheckSize(size);
            }
            else
            {
                MinimumSize = size;
                Size = size;
                MaximumSize = size;
            }

            AddButtons(type);

            SetFrame();

            // The supplied control joins the panel as given; unlike the text constructors, no
            // label is added.
            m_pnlContent.Controls.Add(innerControl);
            m_mainfromDrawing = mainformDrawing;

            this.MouseMove += InScreenDialogBox_MouseMove;
        }
        #endregion



        #region Build Dialog Component

        /// <summary>
        /// Dialog Boxのボタンの設定を行う
        /// </summary>
        /// <param name="type">Dialog Boxの種類</param>
        private void AddButtons(MessageType type)
        {
            // Each case sets the buttons' DialogResult, which WinForms copies to the form when
            // that button is clicked. Buttons are removed before RetroHelper.ReplaceRetroButton
            // receives the form's controls, so it gets only the buttons that remain.
            switch (type)
            {
                case MessageType.Question:
                    m_btnFirst.Text = "Yes";
                    m_btnFirst.DialogResult = DialogResult.Yes;
                    m_btnSecond.Text = "No";
                    m_btnSecond.DialogResult = DialogResult.No;
                    RetroHelper.ReplaceRetroButton(this.Controls);
                    break;
                case MessageType.Warning:
                case MessageType.Confirm:
                    this.Controls.Remove(m_btnFirst);
                    m_btnSecond.Text = "OK";
                    m_btnSecond.DialogResult = DialogResult.OK;
                    RetroHelper.ReplaceRetroButton(this.Controls);
                    break;
                case MessageType.List:
                    this.Controls.Remove(m_btnFirst);
                    m_btnSecond.Text = "Cancel";
                    m_btnSecond.DialogResult = DialogResult.Cancel;
                    RetroHelper.ReplaceRetroButton(this.Controls);
                    break;
                case MessageType.Back:
                    this.Controls.Remove(m_btnFirst);
                    // Labelled Back but reports DialogResult.Cancel, as List does.
                    m_btnSecond.Text = "Back";
                    m_btnSecond.DialogResult = DialogResult.Cancel;
                    RetroHelper.ReplaceRetroButton(this.Controls);
                    break;
                case MessageType.Serial:
                    m_btnFirst.Text = "OK";
                    m_btnFirst.DialogResult = DialogResult.OK;
                    m_btnSecond.Text = "Cancel";
                    m_btnSecond.DialogResult = DialogResult.Cancel;
                    RetroHelper.ReplaceRetroButton(this.Controls);
                    break;
                case MessageType.None:
                    // With no buttons, the panel grows by the first button's height (23 in the
                    // designer) to cover the strip the buttons used. That height is still readable
                    // after removal, and ReplaceRetroButton is not called in this case.
                    this.Controls.Remove(m_btnFirst);
                    this.Controls.Remove(m_btnSecond);
                    //ContentPanelのサイズ変更
                    m_pnlContent.Height += m_btnFirst.Height;
                    break;

            }
        }

        /// <summary>
        /// Dialog BoxにLabelを追加する
        /// </summary>
        /// <param name="message">出力するテキスト</param>
        private void AddLabel(string message)
        {
            // The label fills the whole content panel and centres the text. With AutoSize off,
            // long text wraps within the panel's bounds.
            Label lbl = new Label();
            lbl.Text = message;
            lbl.BackColor = Color.Black;
            lbl.ForeColor = Color.White;
            lbl.AutoSize = false;
            lbl.Dock = DockStyle.Fill;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.Font = RetroHelper.GetFont(RetroNumbers.s_ISDB_LabelFontSize);

            m_pnlContent.Controls.Add(lbl);
        }

        /// <summary>
        /// Dialog Boxのフレーム画像をリソースから取得する
        /// </summary>
        private void SetFrame()
        {
            Type type = typeof(MainForm);

            // Scans every resource in MainForm's assembly but uses only names containing
            // "Console.InScreenFrame.". Every "Retro." is removed from those names before
            // Bitmap(Type, string) resolves the rest against MainForm's namespace.
            foreach (string str in type.Assembly.GetManifestResourceNames())
            {
                if (str.Contains("Console.InScreenFrame."))
                {
                    // The corner checks precede Cross and Post, so a name containing a corner word
                    // is treated as a corner. An edge with no matching resource gets no image.
                    if (str.Contains("TopLeft"))
                    {
                        m_picTopLeft.Image = new Bitmap(type, str.Replace("Retro.", ""));
                    }
                    else if (str.Contains("TopRight"))
                    {
                        m_picTopRight.Image = new Bitmap(type, str.Replace("Retro.", ""));
                    }
                    else if (str.Contains("BottomLeft"))
                    {
                        m_picBottomLeft.Image = new Bitmap(type, str.Replace("Retro.", ""));
                    }
                    else if (str.Contains("BottomRight"))
                    {
                        m_picBottomRight.Image = new Bitmap(type, str.Replace("Retro.", ""));
                    }
                    else if (str.Contains("Cross"))
                    {
                        // One tiled image is shared by the top and bottom edges, and another by
                        // the two posts, so each pair shows the same Image instance.
                        Image tmpImage = GetCrossImage(new Bitmap(type, str.Replace("Retro.", "")));
                        m_picTopCross.Image = tmpImage;
                        m_picBottomCross.Image = tmpImage;
                    }
                    else if (str.Contains("Post"))
                    {
                        Image tmpImage = GetPostImage(new Bitmap(type, str.Replace("Retro.", "")));
                        m_picLeftPost.Image = tmpImage;
                        m_picRightPost.Image = tmpImage;
                    }
                }
            }
        }


        /// <summary>
        /// 枠の十字部分のImageを取得する
        /// </summary>
        /// <param name="source">取得元</param>
        /// <returns></returns>
        private Image GetCrossImage(Bitmap source)
        {
            //標準サイズの十字のPictureBoxのWidth分のImageを作成する
            Image tmp = new Bitmap(m_picTopCross.Width, m_picTopCross.Height);
            //tmpにDrawするためのグラフィック
            Graphics g = Graphics.FromImage(tmp);
            g.Clear(Color.Transparent);

            // Tiles the source left to right across the edge box's current width, which the
            // anchors have already set to the form width minus 20. For example, a 588-wide form
            // gives 568, so a 10-pixel tile is drawn 57 times and the last copy is clipped to 8
            // pixels.
            for (int i = 0; i < tmp.Width; i += source.Width)
            {
                g.DrawImage(source, i, 0);
            }
            g.Dispose();
            // The source bitmap is disposed here, and the returned image is left to the picture
            // boxes.
            source.Dispose();
            return tmp;
        }

        /// <summary>
        /// 枠の支柱部分のImageを取得する
        /// </summary>
        /// <param name="source">取得元</param>
        /// <returns></returns>
        private Image GetPostImage(Bitmap source)
        {
            //標準サイズの支柱のPictureBoxのHeight分のImageを作成する
            Image tmp = new Bitmap(m_picLeftPost.Width, m_picLeftPost.Height);
            //tmpにDrawするためのグラフィック
            Graphics g = Graphics.FromImage(tmp);
            g.Clear(Color.Transparent);

            // Same tiling, but vertical. At the 409 maximum height the post is 389 pixels tall.
            for (int i = 0; i < tmp.Height; i += source.Height)
            {
                g.DrawImage(source, 0, i);
            }
            g.Dispose();
            source.Dispose();
            return tmp;
        }



        /// <summary>
        /// コンストラクタの引数のサイズがMinSizeとMaxSizeを超えていた場合調整する
        /// </summary>
        /// <param name="size">調整前のサイズ</param>
        /// <returns></returns>
        private Size CheckSize(Size size)
        {
            // Clamps each dimension separately to the form's minimum and maximum. Size is a
            // struct, so only the local copy changes; for example, 100x500 becomes 250x409.
            if (size.Width < MinimumSize.Width)
            {
                size.Width = MinimumSize.Width;
            }
            if (size.Height < MinimumSize.Height)
            {
                size.Height = MinimumSize.Height;
            }

            if (size.Width > MaximumSize.Width)
            {
                size.Width = MaximumSize.Width;
            }
            if (size.Height > MaximumSize.Height)
            {
                size.Height = MaximumSize.Height;
            }

            return size;
        }

        private void SetFont()
        {
            m_btnFirst.Font = RetroHelper.GetFont(RetroNumbers.s_ISDB_ButtonFontSize);
            m_btnSecond.Font = RetroHelper.GetFont(RetroNumbers.s_ISDB_ButtonFontSize);
        }

        #endregion




        private void InScreenDialogBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Forwards every mouse move over the dialog's own surface to the main form's drawing
            // callback, when one was given.
            if (m_mainfromDrawing != null)
                m_mainfromDrawing();
        }
    }
}
