/*
 * Shows the credits page as an overlay whose clickable regions come from a mask image. Embedded
 * resources whose names contain "Credit." supply a background, a mask, and a hover image with a
 * draw position for each index. Moving the mouse reads the red channel of the mask pixel under the
 * cursor as the current hover index and asks the main form to redraw through the MainFormDrawing
 * delegate. DrawingByGraphics then paints the control plus the hover image for that index. The
 * Back button raises ReturnEvent, while the banner picture and mask region 6 open web pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Retro.Helper;

namespace Retro.CustomControl.Screens
{
    public partial class CreditScreen : UserControl, Retro.Data.IRetroCustomControl, Retro.Data.IRetroScreen
    {
        /// <summary>
        /// Redraw callback for the main form; invoked after every hover change and handed to
        /// ReplaceRetroButton.
        /// </summary>
        private Retro.Helper.RetroHelper.MainFormDrawing m_mainformDrawing = null;
        private Image m_background = null;
        /// <summary>
        /// Keyed by the number parsed from each resource name, which is also the red value painted
        /// in the mask for that region.
        /// </summary>
        private Dictionary<Int32, ImageData> m_imageDataDictionary = null;
        private Bitmap m_mask = null;
        /// <summary>
        /// -1 means no region is hovered; mask reads replace it with a value from 0 to 255.
        /// </summary>
        private Int32 m_currentHoverIndex = -1;

        public event CreditScreenRetrunEventHandler ReturnEvent;

        public CreditScreen( RetroHelper.MainFormDrawing mainformDrawing )
        {
            InitializeComponent();

            this.m_mainformDrawing = mainformDrawing;
            this.BackColor = System.Drawing.Color.Transparent;
            this.MouseMove += new MouseEventHandler( CreditScreen_MouseMove );
            this.MouseClick += new MouseEventHandler( CreditScreen_MouseClick );

            // Must run before any mouse move, since the move handler reads m_mask.
            this.GetImages();
            
            Dictionary<string, EventHandler> pairs = new Dictionary<string, EventHandler>
            {
                { this.m_btnBack.Name, new EventHandler( this.m_btnBack_Click ) }
            };
            // The Back button's name, paired with its click handler, is passed to
            // RetroHelper.ReplaceRetroButton together with the redraw callback.
            Retro.Helper.RetroHelper.ReplaceRetroButton( this.Controls, this.m_mainformDrawing, pairs );

            // Banner image from Program.BannerManager at a fixed point; hovering shows a hand
            // cursor and clicking opens the banner link.
            var pb = new PictureBox();
            pb.Size = Program.BannerManager.BannerBitmap.Size;
            pb.Location = new Point( 183, 203 );
            pb.Image = Program.BannerManager.BannerBitmap;
            pb.MouseEnter += new EventHandler( picture_MouseEnter );
            pb.MouseLeave += new EventHandler( picture_MouseLeave );
            pb.MouseClick += new MouseEventHandler( picture_MouseClick );
            this.Controls.Add( pb );
        }

        /// <summary>
        /// Scans every manifest resource of the assembly holding MainForm. Background.png and
        /// Mask.png fill their fields, and every other "Credit." name is sorted by its number into
        /// either a Hover image or a DrawPoint position.
        /// </summary>
        private void GetImages()
        {
            this.m_imageDataDictionary = new Dictionary<Int32, ImageData>();

            Type type = typeof( MainForm );
            foreach( var name in type.Assembly.GetManifestResourceNames() )
            {
                if( !name.Contains( "Credit." ) )
                {
                    continue;
                }

                if( name.Contains( "Background.png" ) )
                {
                    // The Bitmap(Type, string) constructor looks the resource up under the type's
                    // namespace, so "Retro." is removed from the full manifest name first.
                    this.m_background = new Bitmap( type, name.Replace( "Retro.", "" ) );
                    continue;
                }

                if( name.Contains( "Mask.png" ) )
                {
                    this.m_mask = new Bitmap( type, name.Replace( "Retro.", "" ) );
                    continue;
                }

                // The first dot-separated segment that parses as an integer after underscores are
                // removed gives the index, so a segment "_3" yields 3. If no segment parses,
                // TryParse leaves 0 and the resource goes under index 0.
                Int32 hoverIndex = 0;
                foreach( var split in name.Split( '.' ) )
                {
                    if( Int32.TryParse( split.Replace( "_", "" ), out hoverIndex ) )
                    {
                        break;
                    }
                }

                // Hover and DrawPoint resources for one index can arrive in either order, so
                // whichever comes first creates the entry.
                if( !this.m_imageDataDictionary.ContainsKey( hoverIndex ) )
                {
                    this.m_imageDataDictionary.Add( hoverIndex, new ImageData() );
                }

                if( name.Contains( "Hover" ) )
                {
                    this.m_imageDataDictionary[hoverIndex].Hover = new Bitmap( type, name.Replace( "Retro.", "" ) );
                }
                else if( name.Contains( "DrawPoint" ) )
                {
                    // Only this image's size is used: RetroHelper.SizeToPoint turns it into the
                    // hover image's position, and the bitmap is disposed right after.
                    Bitmap bitmap = new Bitmap( type, name.Replace( "Retro.", "" ) );
                    this.m_imageDataDictionary[hoverIndex].Location = RetroHelper.SizeToPoint( bitmap.Size );
                    bitmap.Dispose();
                }
            }
        }

        /// <summary>
        /// Renders the control and its children into a temporary bitmap, draws that at
        /// this.Location, then overlays the hovered region's image. Stored positions are relative
        /// to the control, so with Location (10, 20) and a stored point (100, 50) the hover image
        /// lands at (110, 70).
        /// </summary>
        public void DrawingByGraphics( Graphics graphics )
        {
            using( var bitmap = new Bitmap( this.Width, this.Height ) )
            {
                RetroHelper.DrawToBitmap( this, bitmap, new Rectangle( Point.Empty, this.Size ) );
                graphics.DrawImage( bitmap, new Rectangle( this.Location, bitmap.Size ) );
            }

            foreach( var pair in this.m_imageDataDictionary )
            {
                // Keys are unique, so at most one entry matches; -1, or an index with no entry,
                // draws nothing extra.
                if( pair.Key != m_currentHoverIndex ) continue;
                Point p = pair.Value.Location;
                p.X += this.Location.X;
                p.Y += this.Location.Y;

                graphics.DrawImage( pair.Value.Hover, new Rectangle( p, pair.Value.Hover.Size ) );

                break;
            }
        }

        public DialogResult ConfirmClose( Point formLocation )
        {
            return System.Windows.Forms.DialogResult.None;
        }

        public Image GetScreenImage()
        {
            return null;
        }

        /// <summary>
        /// Darkens the caller's image in place with black at alpha 225 of 255, draws the credits
        /// background over it, and keeps the result as BackgroundImage.
        /// </summary>
        public void SetBeforeScreenImageBackground( Image beforeScreenImage )
        {
            using( Graphics graphics = Graphics.FromImage( beforeScreenImage ) )
            {
                graphics.FillRectangle(
                    new SolidBrush( Color.FromArgb( 225, Color.Black ) ),
                    new Rectangle( Point.Empty, beforeScreenImage.Size ) );

                graphics.DrawImage( this.m_background, new Rectangle( Point.Empty, this.m_background.Size ) );
            }

            this.BackgroundImage = beforeScreenImage;
        }

        private void m_btnBack_Click( object sender, EventArgs e )
        {
            if( this.ReturnEvent != null )
            {
                this.ReturnEvent.Invoke();
            }
        }

        private void CreditScreen_MouseMove( object sender, MouseEventArgs e )
        {
            try
            {
                // Outside the mask, GetPixel throws ArgumentOutOfRangeException, which is
                // swallowed, so the previous index stays and no redraw happens.
                this.m_currentHoverIndex = this.m_mask.GetPixel( e.X, e.Y ).R;
                this.m_mainformDrawing.Invoke();
            }
            catch( ArgumentOutOfRangeException ) { }
        }

        private void CreditScreen_MouseClick( object sender, MouseEventArgs e )
        {
            // Mask region 6 is the only clickable region; it opens a fixed web address through the
            // system.
            if( e.Button == MouseButtons.Left && this.m_currentHoverIndex == 6 )
            {
                RetroHelper.OpenWithSystem( "http://www.maker-studio.example" );
            }
        }

        private class ImageData
        {
            public Image Hover { get; set; }
            public Point Location { get; set; }
        }

        void picture_MouseClick( object sender, MouseEventArgs e )
        {
            RetroHelper.OpenWithSystem( Program.BannerManager.BannerLink );
        }

        void picture_MouseLeave( object sender, EventArgs e )
        {
            this.Cursor = Cursors.Default;
        }

        void picture_MouseEnter( object sender, EventArgs e )
        {
            this.Cursor = Cursors.Hand;
        }
    }
}
