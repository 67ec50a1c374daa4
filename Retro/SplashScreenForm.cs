/*
 * Shows the startup splash as a per-pixel-alpha window whose whole image is built in code and
 * pushed to the screen through UpdateLayeredWindow in SetBits. Load picks the skin image from the
 * assembly's resources, sizes the form to it, takes the banner from Program.BannerManager and
 * hooks DrawForm to the progress bar's update timer. On each tick DrawForm composes the skin, the
 * banner and a rendering of the progress bar into one bitmap and hands it to SetBits.
 * SetProgressInternal only moves the bar, so the new value reaches the screen on the next timer
 * tick.
 */
using System;

using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Retro.Helper;
using Cylerel;

namespace Retro
{
    public class SplashScreenForm : Form
    {
        /// <summary>
        /// Adds an extended window style bit to the base parameters; the form is drawn only through
        /// UpdateLayeredWindow in SetBits.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                param.ExStyle |= 0x00080000;
                return param;
            }

        }

        public SplashScreenForm()
        {
            InitializeComponent();
        }
        
        private void SplashScreen_DoubleClick(object sender, EventArgs e)
        {
            // Closes the splash on a double-click.
            Close();
        }
        
        Image m_splashImage;
        Image m_banner;
        Image m_splashLogo;
        private const int m_offsetBannerX = 8;
        private const int m_offsetBannerY = 8;
        /// <summary>
        /// The background image; Load sizes the form to it and DrawForm draws it first, at the
        /// origin.
        /// </summary>
        Image m_skin;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private cylerelProgressBar m_progressBar;

        public void SetProgressInternal(int percent)
        {
            // The bar's Minimum and Maximum are set to 0 and 100 in InitializeComponent, so the
            // value is a percentage.
            m_progressBar.Value = percent;
        }
        
        /// <summary>
        /// Throws unless the bitmap is in a canonical pixel format with alpha, which new
        /// Bitmap(width, height) gives by default. The bitmap is copied into a GDI bitmap inside a
        /// memory DC, and the window is placed at Left and Top with the bitmap's size and blended
        /// with per-pixel alpha.
        /// </summary>
        private void SetBits(Bitmap bitmap)
        {
            if (!Bitmap.IsCanonicalPixelFormat(bitmap.PixelFormat) || !Bitmap.IsAlphaPixelFormat(bitmap.PixelFormat))
                throw new ApplicationException("The picture must be a 32bit picture with alpha channel.");

            IntPtr oldBits = IntPtr.Zero;
            IntPtr screenDC = Win32API.GetDC(IntPtr.Zero);
            IntPtr hBitmap = IntPtr.Zero;
            IntPtr memDc = Win32API.CreateCompatibleDC(screenDC);

            try
            {
                Win32API.Win32_Point topLoc = new Win32API.Win32_Point(Left, Top);
                Win32API.Win32_Size bitMapSize = new Win32API.Win32_Size(bitmap.Width, bitmap.Height);
                Win32API.Win32_BLENDFUNCTION blendFunc = new Win32API.Win32_BLENDFUNCTION();
                Win32API.Win32_Point srcLoc = new Win32API.Win32_Point(0, 0);

                // The transparent background colour keeps the alpha channel in the GDI bitmap
                // instead of flattening it against a solid colour.
                hBitmap = bitmap.GetHbitmap(Color.FromArgb(0));
                oldBits = Win32API.SelectObject(memDc, hBitmap);

                blendFunc.BlendOp = Win32API.AC_SRC_OVER;
                // A constant alpha of 255 leaves each pixel's own alpha as the only source of
                // transparency.
                blendFunc.SourceConstantAlpha = 255;
                blendFunc.AlphaFormat = Win32API.AC_SRC_ALPHA;
                blendFunc.BlendFlags = 0;

                Win32API.UpdateLayeredWindow(Handle, screenDC, ref topLoc, ref bitMapSize, memDc, ref srcLoc, 0, ref blendFunc, Win32API.ULW_ALPHA);

            }

            finally
            {
                // The previous object is selected back before DeleteObject, because GDI does not
                // delete a bitmap that is still selected into a DC.
                if (hBitmap != IntPtr.Zero)
                {
                    Win32API.SelectObject(memDc, oldBits);
                    Win32API.DeleteObject(hBitmap);
                }
                // The DCs are released even when creating the GDI bitmap throws, because this runs
                // in the finally block.
                Win32API.ReleaseDC(IntPtr.Zero, screenDC);
                Win32API.DeleteDC(memDc);
            }
        }
        /// <summary>
        /// Append drop shadow to bitmap.
        /// </summary>
        /// <param name="srcBmp">Original bitmap image should contain opaque alpha value.</param>
        /// <param name="baseOffset">An offset from appended bitmap to original image.</param>
        /// <returns>Appended bitmap</returns>
        private unsafe Bitmap AppendDropShadow(Bitmap srcBmp, int blur, Point distance, Color shadowColor, out Point baseOffset)
        {
            // origin zero point
            baseOffset = new Point(0, 0);
            // Returns null for a null bitmap, for a negative blur, or when any step below throws.
            if (srcBmp == null || blur < 0)
            {
                return null;
            }
            // Destination rectangle
            Rectangle srcRect = new Rectangle(0, 0, srcBmp.Width, srcBmp.Height);
            // Shadow rectangle
            Rectangle shadowRect = srcRect;
            shadowRect.Offset(distance.X, distance.Y);
            Rectangle boundRect = shadowRect;
            boundRect.Inflate(blur, blur);
            // Example: a 100x50 source, blur 2 and distance (3, 3) give a shadow at (3,3,100,50),
            // bounds (1,1,104,54) and a union of (0,0,105,55). baseOffset is then (0, 0), while
            // distance (-3, -3) gives (5, 5).
            Rectangle unionRect = Rectangle.Union(srcRect, boundRect);
            // The offset tells the caller where the original image ended up inside the larger
            // bitmap.
            baseOffset.X = srcRect.X - unionRect.X;
            baseOffset.Y = srcRect.Y - unionRect.Y;
            // Create unionBmp having the same size to unionRect 
            Bitmap unionBmp = new Bitmap(unionRect.Width, unionRect.Height, PixelFormat.Format32bppArgb);
            try
            {
                // extract each bitmap.
                BitmapData toLock = unionBmp.LockBits(new Rectangle(0, 0, unionRect.Width, unionRect.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                BitmapData fromLock = srcBmp.LockBits(srcRect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                // Points at the union pixel that matches the top left of the shadow bounds, at 4
                // bytes per pixel.
                byte* toScan0 = (byte*)toLock.Scan0 + (boundRect.Y - unionRect.Y) * toLock.Stride + (boundRect.X - unionRect.X) * 4;
                // Starts 2*blur rows and columns before the source's first pixel, so that after
                // advancing by xx and yy it points at the first sample of the window; pixels
                // outside the source are skipped and never read.
                byte* fromScan0 = (byte*)fromLock.Scan0 + (-blur - blur) * fromLock.Stride + (-blur - blur) * 4;

                int width = boundRect.Width;
                int height = boundRect.Height;
                int widthOfMapBmp = srcBmp.Width;
                int heightOfMapBmp = srcBmp.Height;
                // The divisor counts every cell of the window, inside the source or not, so shadow
                // pixels near the edge come out lighter. With blur 1 the divisor is 9: nine opaque
                // samples give 2295/9 = 255, while four give 1020/9 = 113.
                int blurSquare = (1 + blur + blur) * (1 + blur + blur);
                byte colorR = shadowColor.R;
                byte colorG = shadowColor.G;
                byte colorB = shadowColor.B;
                // Scales the averaged alpha by the shadow colour's own alpha, from 0 to 1.
                float shadowAlpha = shadowColor.A / 255f;
                int toStride = toLock.Stride;
                int fromStride = fromLock.Stride;

                for (int yy = 0; yy < height; yy++)
                {
                    byte* toPixel_ForY = toScan0;
                    byte* fromPixel_ForY = fromScan0;
                    for (int xx = 0; xx < width; xx++)
                    {
                        // Calculate the average.
                        int blurPixel = 0;
                        byte* fromPixel_ForYY = fromPixel_ForY;
                        // The window spans the 2*blur+1 rows and columns ending at the current
                        // pixel's index; the bounds start blur pixels before the shadow, so it is
                        // centred on the source pixel shadowed here. Samples outside the source
                        // still advance the pointer so the next row or column stays aligned, and
                        // they add zero to the sum.
                        for (int yyy = yy - blur - blur; yyy <= yy; yyy++)
                        {
                            // Out of bitmap
                            if (yyy < 0 || yyy >= heightOfMapBmp)
                            {
                                fromPixel_ForYY += fromStride;
                                continue;
                            }
                            byte* fromPixel_ForYYX = fromPixel_ForYY;
                            for (int xxx = xx - blur - blur; xxx <= xx; xxx++)
                            {
                                // Out of bitmap
                                if (xxx < 0 || xxx >= widthOfMapBmp)
                                {
                                    fromPixel_ForYYX += 4;
                                    continue;
                                }

                                // Only byte 3, the alpha, is summed, so the shadow follows the
                                // source's shape and ignores its colours.
                                blurPixel += fromPixel_ForYYX[3];
                                fromPixel_ForYYX += 4;
                            }
                            fromPixel_ForYY += fromStride;
                        }
                        // Format32bppArgb stores each pixel in memory as blue, green, red, alpha.
                        toPixel_ForY[0] = colorB;
                        toPixel_ForY[1] = colorG;
                        toPixel_ForY[2] = colorR;
                        // Integer division comes first and the float product is then truncated;
                        // for example, a sum of 2295 with blur 1 and a shadow alpha of 128 gives
                        // 255 * 0.502 = 128.
                        toPixel_ForY[3] = (byte)((blurPixel / blurSquare) * shadowAlpha);
                        toPixel_ForY += 4;
                        fromPixel_ForY += 4;
                    }
                    toScan0 += toStride;
                    fromScan0 += fromStride;
                }
                // Release the source bits.
                srcBmp.UnlockBits(fromLock);
                // Both bitmaps are unlocked before the Graphics call below, which draws from
                // srcBmp and into unionBmp.
                unionBmp.UnlockBits(toLock);

                // draw original bitmap onto shadow bitmap.
                using (Graphics gp = Graphics.FromImage(unionBmp))
                {
                    // The original image is drawn over the shadow at baseOffset, with its own
                    // alpha kept.
                    gp.DrawImage(srcBmp, srcRect.X - unionRect.X, srcRect.Y - unionRect.Y, srcBmp.Width, srcBmp.Height);
                }
                return unionBmp;
            }
            catch (Exception)
            {
                // Error appears.
                return null;
            }
        }
        
        /// <summary>
        /// Scans every manifest resource name, and the last one that contains both "SplashScreen."
        /// and "Skin.png" wins.
        /// </summary>
        private void SplashScreenForm_Load(object sender, EventArgs e)
        {
            Type type = typeof(MainForm);
            foreach (string res in type.Assembly.GetManifestResourceNames())
            {
                if( res.Contains("SplashScreen.") && res.Contains("Skin.png"))
                {
                    // Bitmap(Type, string) looks the name up relative to the type's namespace, so
                    // the leading "Retro." is removed first.
                    m_skin = new Bitmap(type, res.Replace("Retro.",""));
                }
            }

            // If no resource matched, m_skin is still null and this line throws
            // NullReferenceException.
            Size = m_skin.Size;
            // Overrides the location set in InitializeComponent.
            m_progressBar.Location = RetroNumbers.s_Splash_ProgressBarLocation;

            // From here on each tick of the progress bar's timer redraws the whole splash through
            // DrawForm.
            m_progressBar.TMRUpdate.Tick += new EventHandler(DrawForm);
            m_banner = Program.BannerManager.BannerBitmap;
        }

        private void SplashScreenForm_Paint(object sender, PaintEventArgs e)
        {
            // Windows sends no WM_PAINT to a window drawn with UpdateLayeredWindow, while Mono
            // does; m_splashImage is never loaded, so there is nothing to paint.
            if (m_splashImage == null)
                return;
            Graphics g = e.Graphics;
            
            g.DrawRectangle(new Pen(System.Drawing.Color.Black), new Rectangle(0,0,Size.Width - 1,Size.Height - 1));
            g.DrawImage(m_splashImage, 1,1,m_splashImage.Width,m_splashImage.Height);
            g.DrawImage(m_banner, m_progressBar.Left + m_offsetBannerX, m_progressBar.Bottom + m_offsetBannerY, m_banner.Width, m_banner.Height);
            g.DrawImage(m_splashLogo, m_progressBar.Left + 4 + m_banner.Width + 8, m_progressBar.Bottom + 8 + m_banner.Height - m_splashLogo.Height + 5, m_splashLogo.Width, m_splashLogo.Height);
            
            Bitmap bmp = new Bitmap(this.Width, this.Height);
            RetroHelper.DrawToBitmap(this, bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            SetBits(bmp);



        }

        /// <summary>
        /// The window shows only the bitmap passed to SetBits, so the progress bar is rendered into
        /// that bitmap at its own location instead of painting itself.
        /// </summary>
        private void DrawForm(object sender, EventArgs e)
        {
            Bitmap bmp = new Bitmap(Size.Width, Size.Height);
            Graphics grp = Graphics.FromImage(bmp);
            // Clearing to transparent leaves any area that the skin does not cover fully
            // see-through.
            grp.Clear(Color.Transparent);
            grp.DrawImage(m_skin,0,0,m_skin.Width, m_skin.Height);
            grp.DrawImage(m_banner, new Rectangle(RetroNumbers.s_Splash_BannerLocation,m_banner.Size));

            Bitmap bmp_pBar = new Bitmap(m_progressBar.Width, m_progressBar.Height);
            RetroHelper.DrawToBitmap(m_progressBar, bmp_pBar, new Rectangle(0, 0, m_progressBar.Width,m_progressBar.Height));
            grp.DrawImage(bmp_pBar, new Rectangle(m_progressBar.Location, bmp_pBar.Size));
            bmp_pBar.Dispose();
            // SetBits copies the pixels into a GDI bitmap, so the managed bitmap and its Graphics
            // can be disposed right after.
            SetBits(bmp);
            grp.Dispose();
            bmp.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container holds timer1, and disposing the container also disposes the
            // timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreenForm));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.m_progressBar = new cylerelProgressBar();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 16;
            // 
            // m_progressBar
            // 
            this.m_progressBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_progressBar.BarColor1 = System.Drawing.Color.FromArgb(241, 90, 36);
            this.m_progressBar.BarColor2 = System.Drawing.Color.FromArgb(255, 150, 60);
            this.m_progressBar.BarPadding = 0;
            this.m_progressBar.BorderColor = System.Drawing.Color.LightGray;
            this.m_progressBar.BorderThickness = 0;
            this.m_progressBar.Location = new System.Drawing.Point(1, 224);
            this.m_progressBar.Maximum = 100;
            this.m_progressBar.Minimum = 0;
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Size = new System.Drawing.Size(494, 11);
            this.m_progressBar.Style = cylerelProgressBar.BarStyle.Solid;
            this.m_progressBar.TabIndex = 3;
            this.m_progressBar.Value = 0;
            // 
            // SplashScreenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(496, 380);
            this.ControlBox = false;
            this.Controls.Add(this.m_progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreenForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreenForm";
            this.Load += new System.EventHandler(this.SplashScreenForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SplashScreenForm_Paint);
            this.ResumeLayout(false);
        }
    }
}
