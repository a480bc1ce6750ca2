/*
 * Single shared inactivity countdown that raises TimerFinished once Interval minutes pass without
 * a click on any registered control. StartTimer arms it and marks it running, ResetTimer re-arms
 * it only while running, and StopTimer disarms it. Whichever of these first needs the underlying
 * timer creates it. RegisterControls hooks Click on a whole control tree so each click calls
 * ResetTimer on the shared instance, and NavigationManager moves this hook to each newly shown
 * screen.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace JalmeTro.MobileForms.Common
{
    public class InactivityTimer
    {
        #region Properties

        /// <summary>
        /// Measured in minutes, not milliseconds, and read on each start or reset, so a change
        /// takes effect from the next one.
        /// </summary>
        public int Interval { get; set; }

        private System.Threading.Timer Timer { get; set; }

        private bool IsRunning { get; set; }

        #endregion

        #region Fields
        private static InactivityTimer instance;
        #endregion
        #region Constructor
        private InactivityTimer()
        {
            timerDelegate = new TimerCallback(HandleTimerCallback);
        }

        /// <summary>
        /// Lazily creates the one instance on first call; every later call returns that same
        /// object.
        /// </summary>
        public static InactivityTimer GetInstance()
        {
            if (instance == null)
            {
                instance = new InactivityTimer();
            }
            return instance;
        }
        #endregion
        #region Public Methods
        public void ResetTimer()
        {
            if (IsRunning)
            {
                if (Timer == null)
                {
                    // Created disabled (due time Timeout.Infinite) until Change arms it.
                    Timer = new System.Threading.Timer(timerDelegate, null, Timeout.Infinite, Timeout.Infinite);
                }
                // Interval is in minutes, so 5 gives 300000 ms. An infinite period makes it fire
                // once, and each tap pushes the deadline forward.
                Timer.Change(Interval * 60000, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Creates the timer if missing so Change always has a target, and clears IsRunning so
        /// later clicks no longer re-arm it.
        /// </summary>
        public void StopTimer()
        {
            if (Timer == null)
            {
                Timer = new System.Threading.Timer(timerDelegate, null, Timeout.Infinite, Timeout.Infinite);
            }
            Timer.Change(Timeout.Infinite, Timeout.Infinite);
            IsRunning = false;
            
        }

        public void StartTimer()
        {
            // With Interval zero or negative nothing is armed and IsRunning keeps its previous
            // value.
            if (Interval > 0)
            {
                if (Timer == null)
                {
                    Timer = new System.Threading.Timer(timerDelegate, null, Timeout.Infinite, Timeout.Infinite);
                }
                Timer.Change(Interval * 60000, Timeout.Infinite);
                IsRunning = true;
            }
        }
        #endregion
        #region Event Trigger
        readonly TimerCallback timerDelegate;

        public event TimerFinishedEventHandler TimerFinished;
        /// <summary>
        /// Called by System.Threading.Timer on a thread-pool thread, not the UI thread, so handlers
        /// that touch controls need to marshal back to it.
        /// </summary>
        void HandleTimerCallback(object sender)
        {
            if (TimerFinished != null)
                TimerFinished();
        }
        #endregion

        #region Invoke Reset
        public static void RegisterControls(Control control)
        {
            if (control == null)
                return;

            foreach (Control c in control.Controls)
            {
                RegisterControls(c);
            }
            // Children are hooked before the parent, and only controls present at this moment are
            // covered.
            control.Click += new EventHandler(Control_Click);
        }

        public static void UnregisterControls(Control control)
        {
            if( control == null)
                return;

            foreach (Control c in control.Controls)
            {
                UnregisterControls(c);
            }
            // A new delegate to the same static method compares equal to the one added by
            // RegisterControls, so this removes it.
            control.Click -= new EventHandler(Control_Click);
        }

        static void Control_Click(object sender, EventArgs e)
        {
            InactivityTimer.GetInstance().ResetTimer();
        }

        #endregion

    }
}
