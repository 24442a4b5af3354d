/*
 * Debounces typing: each TextChanged call restarts a one-shot thread-pool timer, and Idled fires
 * once WaitingMilliSeconds pass with no further call. Cancelar stops a pending firing.
 */
using System;
using System.Threading;

namespace EvleLia
{
    public class TypeAssistant
    {
        /// <summary>
        /// The empty default handler lets Idled be raised without a null check.
        /// </summary>
        public event EventHandler Idled = delegate { };
        private Timer waitingTimer;

        public int WaitingMilliSeconds { get; set; }

        /// <summary>
        ///   Create an instance of TypeAssistant with 600ms waiting time by default
        /// </summary>
        public TypeAssistant(int waitingMilliSeconds = 600)
        {
            WaitingMilliSeconds = waitingMilliSeconds;
            waitingTimer = new Timer(p =>
            {
                // This runs on a thread-pool thread, so UI handlers must marshal back to the UI
                // thread.
                Idled(this, EventArgs.Empty);
            });
        }


        public void TextChanged()
        {
            // An infinite period makes the timer fire once; a repeat call pushes the deadline
            // back, so calls at 0 and 400 ms with a 600 ms wait fire at 1000 ms.
            waitingTimer.Change(WaitingMilliSeconds, Timeout.Infinite);
        }

        public void Cancelar()
        {
            waitingTimer.Change(Timeout.Infinite, Timeout.Infinite);
        }
    }

}
