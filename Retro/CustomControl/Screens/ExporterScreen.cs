/*
 * Hosts one of four exporter panels, ADX2, Wwise, FMOD or GameMaker, chosen by
 * Program.Settings.DefaultExporter. All four are built once in the constructor. The OK and Cancel
 * events of each panel feed ChildExporterButtonEvent, which keeps the options from an OK and
 * raises RetrunEvent with the dialog result. The host calls SetCurrentExporterControl to show a
 * panel and RemoveExporter to take it off again. Drawing onto the main form goes through
 * DrawingByGraphics.
 */
using System.Drawing;
using System.Windows.Forms;

using Retro.Helper;

namespace Retro.CustomControl.Screens
{
    public partial class ExporterScreen : UserControl, Retro.Data.IRetroCustomControl, Retro.Data.IRetroScreen
    {
        /// <summary>
        /// Redraw callback, handed on to every exporter panel.
        /// </summary>
        private Retro.Helper.RetroHelper.MainFormDrawing m_mainformDrawing = null;

        //エクスポータクラスのインスタンス
        private Exporters.ExporterADX2 m_exportADX2 = null;
        private Exporters.ExporterWwise m_exportWwise = null;
        private Exporters.ExporterFMOD m_exportFMOD = null;
        private Exporters.ExporterGameMaker m_exportGameMaker = null;

        //exporterのオプション
        private tsugiAudioExporter.Options m_options = null;

        /// <summary>
        /// Raised with the child's DialogResult after either OK or Cancel.
        /// </summary>
        public event ExporterScreeenReturnEventHandler RetrunEvent;

        #region property

        /// <summary>
        /// exporterのオプションを取得するプロパティ
        /// </summary>
        public tsugiAudioExporter.Options Options
        {
            // Null until some panel returns OK with non-null options; a later Cancel keeps the
            // last value.
            get
            {
                return m_options;
            }
        }

        #endregion

        public ExporterScreen( Retro.Helper.RetroHelper.MainFormDrawing mainformDrawing, Point location )
        {
            InitializeComponent();

            m_mainformDrawing = mainformDrawing;
            // Location must be set before InitializeExporters, which passes it to each exporter's
            // constructor.
            this.Location = location;
            this.BackColor = System.Drawing.Color.Transparent;

            InitializeExporters();
        }

        /// <summary>
        /// 各exporterクラスの初期化を行うメソッド
        /// </summary>
        private void InitializeExporters()
        {
            //ADX2エクスポータークラスのインスタンス作成
            m_exportADX2 = new Exporters.ExporterADX2( m_mainformDrawing, this.Location );
            // Panels sit at (0, 0) inside this screen, independent of the screen's own location.
            m_exportADX2.Location = new Point( 0, 0 );
            m_exportADX2.CancelButtonEvent += new ChildExporterButtonEventHandler( ChildExporterButtonEvent );
            m_exportADX2.OKButtonEvent += new ChildExporterButtonEventHandler( ChildExporterButtonEvent );

            //Wwiseエクスポータークラスのインスタンス作成
            m_exportWwise = new Exporters.ExporterWwise( m_mainformDrawing, this.Location );
            m_exportWwise.Location = new Point( 0, 0 );
            m_exportWwise.OKButtonEvent += new ChildExporterButtonEventHandler( ChildExporterButtonEvent );
            m_exportWwise.CancelButtonEvent += new ChildExporterButtonEventHandler( ChildExporterButtonEvent );

            //FMODエクスポータークラスのインスタンス作成
            m_exportFMOD = new Exporters.ExporterFMOD( m_mainformDrawing, this.Location );
            m_exportFMOD.Location = new Point( 0, 0 );
            m_exportFMOD.OKButtonEvent += new ChildExporterButtonEventHandler( ChildExporterButtonEvent );
            m_exportFMOD.CancelButtonEvent += new ChildExporterButtonEventHandler( ChildExporterButtonEvent );

            //GameMakerエクスポータークラスのインスタンス作成
            m_exportGameMaker = new Exporters.ExporterGameMaker( m_mainformDrawing, this.Location );
            m_exportGameMaker.Location = new Point( 0, 0 );
            m_exportGameMaker.OKButtonEvetn += new ChildExporterButtonEventHandler( ChildExporterButtonEvent );
            m_exportGameMaker.CancelButtonEvent += new ChildExporterButtonEventHandler( ChildExporterButtonEvent );
        }

        /// <summary>
        /// Renders the screen and whichever panel is currently added into a temporary bitmap, then
        /// draws it at this.Location on the main form's graphics.
        /// </summary>
        public void DrawingByGraphics( Graphics graphics )
        {
            using( Bitmap bitmap = new Bitmap( this.Width, this.Height ) )
            {
                RetroHelper.DrawToBitmap( this, bitmap, new Rectangle( 0, 0, this.Width, this.Height ) );
                graphics.DrawImage( bitmap, this.Location.X, this.Location.Y, bitmap.Width, bitmap.Height );
            }
        }

        public System.Windows.Forms.DialogResult ConfirmClose( Point formLocation )
        {
            return System.Windows.Forms.DialogResult.None;
        }

        public Image GetScreenImage()
        {
            return null;
        }

        /// <summary>
        /// 現在のコントロールをパネルに追加するメソッド
        /// </summary>
        public void SetCurrentExporterControl()
        {
            // One panel is added for each matching setting; any other value adds none and leaves
            // the screen without a panel.
            switch( Program.Settings.DefaultExporter )
            {
                case Retro.Settings.Exporter.ADX2:
                    this.Controls.Add( m_exportADX2 );
                    break;

                case Retro.Settings.Exporter.FMOD:
                    this.Controls.Add( m_exportFMOD );
                    break;

                case Retro.Settings.Exporter.Wwise:
                    this.Controls.Add( m_exportWwise );
                    break;

                case Retro.Settings.Exporter.GameMaker:
                    this.Controls.Add( m_exportGameMaker );
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 保持しているエクスポータの削除を行うメソッド
        /// </summary>
        public void RemoveExporter()
        {
            // Removes every child control, the panel included; the four panels stay in their
            // fields and can be added again later.
            this.Controls.Clear();
        }

        /// <summary>
        /// Darkens the caller's image in place with black at alpha 225 of 255 and keeps it as
        /// BackgroundImage. Unlike the credits screen, nothing is drawn on top of it.
        /// </summary>
        public void SetBeforeScreenImageToBackground( Image beforeScreen )
        {
            using( Graphics graphics = Graphics.FromImage( beforeScreen ) )
            {
                graphics.FillRectangle(
                    new SolidBrush( Color.FromArgb( 225, Color.Black ) ),
                    new Rectangle( Point.Empty, beforeScreen.Size ) );
            }

            this.BackgroundImage = beforeScreen;
        }

        /// <summary>
        /// Shared by all four panels for both buttons. The whole body runs only while RetrunEvent
        /// has a subscriber; without one, the options are not stored and nothing is raised. On OK
        /// with non-null options, they replace m_options. Cancel, or null options, leave the stored
        /// value unchanged.
        /// </summary>
        private void ChildExporterButtonEvent( DialogResult result, tsugiAudioExporter.Options options )
        {
            if( this.RetrunEvent != null )
            {
                if( result == System.Windows.Forms.DialogResult.OK )
                {
                    if( options != null )
                    {
                        m_options = options;
                    }
                }

                this.RetrunEvent.Invoke( result );
            }
        }
    }
}
