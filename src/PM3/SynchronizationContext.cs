/*
 * Runs callbacks on the thread that last read Current with a message loop running (or first read it), through a
 * hidden control created there. A read on another such thread replaces the shared static control, so every instance
 * targets the newest one; a read on a thread without a message loop keeps the control where it is. Post
 * queues a callback, while Send waits for it to finish.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace PM3
{
    public class SynchronizationContext
    {
        static Control contextControl;
        static SynchronizationContext context;

        // Properties
        public static SynchronizationContext Current
        {
            get
            {
                Control previous = contextControl;
                if (previous != null && previous.IsHandleCreated && (!previous.InvokeRequired || !Application.MessageLoop) && context != null)
                {
                    return context;
                }
                context = new SynchronizationContext();
                contextControl = new System.Windows.Forms.Control();
                // Reading Handle creates the window handle now, which ties the control to this
                // thread.
                IntPtr Dummy = contextControl.Handle;

                if (contextControl != null)
                {
                    return context;
                }
                return null;
            }
        }

        // Methods
        public void Post(SendOrPostCallback d, object state)
        {
            // Until Current has been read, the control is null and the callback is dropped.
            if (contextControl != null) contextControl.BeginInvoke(d, state);
            return;
        }

        public void Send(SendOrPostCallback d, object state)
        {
            if (contextControl != null) contextControl.Invoke(d, state);
        }

        // Nested Types
        public delegate void SendOrPostCallback(object state);

    }
}
