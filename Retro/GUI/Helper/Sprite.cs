/*
 * Drives a fixed-rate frame loop on a BackgroundWorker. The worker sleeps one interval per frame
 * and reports progress, and the ProgressChanged handler turns each report into a SpriteUpdate
 * event. BackgroundWorker raises that event on the starting thread when that thread has a
 * synchronization context, such as a WinForms UI thread. StartAnime launches the loop or, if it is
 * already running, cancels it so the completion handler starts it again from frame zero.
 * Completion resets the frame counter and calls the virtual PostRunWorkerCompleted, and a flag set
 * by CancelAnime stops that restart. Subclasses override PostStartAnime and PostRunWorkerCompleted
 * to react to start and end.
 */
using System.ComponentModel;
using System.Threading;


namespace Retro.GUI.Helper
{
    public class Sprite
    {
        /// <summary>
        /// A background thread.
        /// </summary>
        protected BackgroundWorker m_backgdoundWorker;

        /// <summary>
        /// The interval of event call.
        /// </summary>
        protected int m_sentEventIntervalMillSec;

        /// <summary>
        /// The max count of frame.
        /// </summary>
        protected int m_numberOfFrame;

        /// <summary>
        /// The current frame of background worker.
        /// </summary>
        protected int m_currentFrame;
        
        /// <summary>
        /// When true, DoWork waits one extra interval before the first frame, so the first
        /// SpriteUpdate arrives after two intervals instead of one.
        /// </summary>
        private bool m_bBeforeLoopSleep;
        private bool m_bIsRunning;
        /// <summary>
        /// Set by CancelAnime and SafeClosing and cleared by StartAnime; the completion handler
        /// restarts the loop only while it is false.
        /// </summary>
        private bool m_bIsCalledCancelAnime;

        public delegate void SpriteEventHandler();
        /// <summary>
        /// Raised once per frame from the ProgressChanged handler; the first constructor subscribes
        /// the handler it is given.
        /// </summary>
        public event SpriteEventHandler SpriteUpdate;
        /// <summary>
        /// Raised by PostStartAnime on every StartAnime call, including calls that only request a
        /// restart.
        /// </summary>
        public event SpriteEventHandler StartNotification;
        /// <summary>
        /// Raised only by the base PostRunWorkerCompleted, so an override that skips the base never
        /// raises it.
        /// </summary>
        public event SpriteEventHandler CompletedNotification;

        public int IntervalMillSecond
        {
            get
            {
                return m_sentEventIntervalMillSec;
            }
            set
            {
                m_sentEventIntervalMillSec = value;
            }
        }

        /// <summary>
        /// DoWork reads this as the loop bound on every pass, so a change made while running takes
        /// effect at the next frame check.
        /// </summary>
        public int NumberOfFame
        {
            get
            {
                return m_numberOfFrame;
            }
            set
            {
                m_numberOfFrame = value;
            }
        }

        /// <summary>
        /// Frames finished in the current run, from 0 up to NumberOfFame; the completion handler
        /// sets it back to 0.
        /// </summary>
        public int CurrentFrameCount
        {
            get
            {
                return m_currentFrame;
            }
        }

        public bool BeforeLoopSleep
        {
            set
            {
                m_bBeforeLoopSleep = value;
            }
        }

        /// <summary>
        /// True from StartAnime until the base PostRunWorkerCompleted runs.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                return m_bIsRunning;
            }
        }

        #region Constructor
        /// <summary>
        /// All three constructors set up the worker the same way; this one also subscribes
        /// eventHandler to SpriteUpdate.
        /// </summary>
        public Sprite(int intervalMillSec, int numOfFrame, SpriteEventHandler eventHandler)
        { 
            /** Define the new thread. **/

            m_backgdoundWorker = new BackgroundWorker();
            m_backgdoundWorker.DoWork += new DoWorkEventHandler(m_backgdoundWorker_DoWork);
            m_backgdoundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_backgdoundWorker_RunWorkerCompleted);
            m_backgdoundWorker.ProgressChanged += new ProgressChangedEventHandler(m_backgdoundWorker_ProgressChanged);
            // Both flags are required, because without them ReportProgress and CancelAsync throw
            // InvalidOperationException.
            m_backgdoundWorker.WorkerReportsProgress = true;
            m_backgdoundWorker.WorkerSupportsCancellation = true;

            SpriteUpdate += eventHandler;

            m_sentEventIntervalMillSec = intervalMillSec;
            m_numberOfFrame = numOfFrame;
            m_currentFrame = 0;
            m_bIsRunning = false;
         
        }

        public Sprite(int intervalMillSec, int numOfFrame)
        {
            /** Define the new thread. **/

            m_backgdoundWorker = new BackgroundWorker();
            m_backgdoundWorker.DoWork += new DoWorkEventHandler(m_backgdoundWorker_DoWork);
            m_backgdoundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_backgdoundWorker_RunWorkerCompleted);
            m_backgdoundWorker.ProgressChanged += new ProgressChangedEventHandler(m_backgdoundWorker_ProgressChanged);
            m_backgdoundWorker.WorkerReportsProgress = true;
            m_backgdoundWorker.WorkerSupportsCancellation = true;

            m_sentEventIntervalMillSec = intervalMillSec;
            m_numberOfFrame = numOfFrame;
            m_currentFrame = 0;
            m_bIsRunning = false;
         
        }
    
        /// <summary>
        /// The frame count stays at its default of 0, so the loop runs no frames and completes at
        /// once until NumberOfFame is set.
        /// </summary>
        public Sprite(int intervalMillSec)
        {
            /** Define the new thread. **/

            m_backgdoundWorker = new BackgroundWorker();
            m_backgdoundWorker.DoWork += new DoWorkEventHandler(m_backgdoundWorker_DoWork);
            m_backgdoundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_backgdoundWorker_RunWorkerCompleted);
            m_backgdoundWorker.ProgressChanged += new ProgressChangedEventHandler(m_backgdoundWorker_ProgressChanged);
            m_backgdoundWorker.WorkerReportsProgress = true;
            m_backgdoundWorker.WorkerSupportsCancellation = true;

            m_sentEventIntervalMillSec = intervalMillSec;
            m_currentFrame = 0;
            m_bIsRunning = false;
       
        }
        #endregion

        #region Public Interface
        /// <summary>
        /// A second start does not queue another run: a busy worker is only asked to cancel, and
        /// the restart happens later in the completion handler.
        /// </summary>
        public void StartAnime()
        {
            if (!m_backgdoundWorker.IsBusy)
            {
                m_backgdoundWorker.RunWorkerAsync();
            }
            else
            {
                m_backgdoundWorker.CancelAsync();
            }

            // Cleared after the cancel request, so that cancellation counts as a restart and not a
            // stop.
            m_bIsCalledCancelAnime = false;
            // Runs on every call, even when the real restart comes later from the completion
            // handler.
            PostStartAnime();
        }

        /// <summary>
        /// The loop stops at its next check, after the sleep in progress, and the completion
        /// handler sees the flag and does not restart.
        /// </summary>
        public void CancelAnime()
        {
            m_backgdoundWorker.CancelAsync();
            m_bIsCalledCancelAnime = true;
        }

        /// <summary>
        /// Cancel animation, and free updating thread intance.
        /// </summary>
        public void SafeClosing()
        {
            if (m_backgdoundWorker.IsBusy)
            {
                m_backgdoundWorker.CancelAsync();
                // As in CancelAnime, so the completed handler does not restart the worker.
                m_bIsCalledCancelAnime = true;
            }

            // Runs at once, without waiting for the loop to notice the cancellation.
            m_backgdoundWorker.Dispose();
        }

        #endregion

         #region Worker life cycle methods
        /// <summary>
        /// Base completion step: clears IsRunning and raises CompletedNotification; an override
        /// that does not call it skips both.
        /// </summary>
        protected virtual void PostRunWorkerCompleted()
        {
            m_bIsRunning = false;
            if (CompletedNotification != null)
            {
                CompletedNotification();
            }
        }

        protected virtual void PostStartAnime()
        {
            m_bIsRunning = true;
            if (StartNotification != null)
            {
                StartNotification();
            }
        }
     
        #endregion

        #region Thread event handlers
        /// <summary>
        /// The progress value is ignored; each report only means that one frame has elapsed.
        /// </summary>
        private void m_backgdoundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (SpriteUpdate != null)
            {
                SpriteUpdate();
            }
        }
      
        private void m_backgdoundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (m_bBeforeLoopSleep)
            {
                Thread.Sleep(m_sentEventIntervalMillSec);
            }

            // Checked before each frame, so a cancel takes effect up to one interval late, once
            // the current sleep ends.
            while (!m_backgdoundWorker.CancellationPending && m_currentFrame < m_numberOfFrame)
            {
                Thread.Sleep(m_sentEventIntervalMillSec);
                
                m_currentFrame++;

                // Integer division: with 10 frames, frames 1 to 9 report 0 and frame 10 reports 1.
                // The loop only runs while NumberOfFame exceeds a frame count of at least 0, so
                // the divisor is above zero here.
                m_backgdoundWorker.ReportProgress(m_currentFrame / m_numberOfFrame);
            }
            
            // Marking the result as cancelled lets the completion handler tell a restart request
            // from a normal end.
            if(m_backgdoundWorker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        private void m_backgdoundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reset before PostRunWorkerCompleted, so overrides and any restart both start from
            // frame 0.
            m_currentFrame = 0;
            PostRunWorkerCompleted();
            
            /** If the worker was cancelled without CancelAnime being called, restart the animation. **/
            if (e.Cancelled && !m_bIsCalledCancelAnime)
            {
                 // The worker is no longer busy when this handler runs, so StartAnime takes its
                 // RunWorkerAsync branch.
                 StartAnime();
            }
        }
        #endregion


    }
}
