using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace TorveLix
{
    // Splash ("please wait") window run with Application.Run on a worker thread by Util.showSplash and the Splash() threads.
    public partial class FrmScatch : Form
    {
        private static readonly List<FrmScatch> shown = new List<FrmScatch>();
        private readonly Thread owner = Thread.CurrentThread;
        private Util ut;
        public FrmScatch(Util u)
        {
            InitializeComponent();
            ut = u;
            lock (shown) shown.Add(this);
            FormClosed += delegate { lock (shown) shown.Remove(this); };
        }

        // Ends a Splash() thread by closing its window: aborting a thread while it paints crashes Mono's X11 driver.
        public static void Stop(Thread splash)
        {
            while (splash.IsAlive)
            {
                lock (shown)
                    foreach (FrmScatch f in shown)
                        if (f.owner == splash && f.IsHandleCreated)
                            try { f.BeginInvoke((MethodInvoker)f.Close); } catch (InvalidOperationException) { }
                splash.Join(100);
            }
        }

        // Under Mono a second thread with a message loop of its own takes X events meant for the main thread's windows,
        // which deadlocks or crashes its X11 driver: there the splash thread ends at once and shows nothing (its
        // loop's quit message goes to the window's handle, so the handle is made, unmapped).
        protected override void SetVisibleCore(bool value)
        {
            if (value && Type.GetType("Mono.Runtime") != null)
            {
                CreateHandle();
                Application.ExitThread();
                return;
            }
            base.SetVisibleCore(value);
        }

        private void FrmScatch_Load(object sender, EventArgs e)
        {
            lbWait.Text = (ut == null || ut.Language == "th") ? lbWait.AccessibleDescription : lbWait.AccessibleName;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            progressBar1.Value = (progressBar1.Value + 10) % (progressBar1.Maximum + 1);
        }
    }
}
