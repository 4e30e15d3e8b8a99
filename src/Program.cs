using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;

namespace TorveLix
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool mutexResult;
            Mutex mutex = new Mutex(true, "TALVOVEX Time 4.0 (HT4.0)", out mutexResult);
            if (!mutexResult)
            {
            }
            else
            {
                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                FrmMain f = new FrmMain();
                try
                    {
                        if (f != null)
                        {
                            System.Windows.Forms.Application.Run(f);
                        }
                    }
                    catch (ObjectDisposedException) when (f.IsDisposed) { } // Mono: an Application.Exit() in Load disposes the form before Show has made its window
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString() + "\n\n" + ex.ToString());
                        return;
                    }
                    finally
                    {
                        if (f != null)
                        {
                            f.Close();
                            System.Windows.Forms.Application.Exit();
                        }
                }
                GC.KeepAlive(mutex); // held to here, so the single-instance mutex lives as long as the program
                End();
            }
        }
        public static string cke = "";

        // Ends the process as Windows does once the main window is gone, the background workers (the camera pollers) with
        // it. Under Mono a return from Main aborts them and waits for their catch blocks, whose message boxes kept the
        // program running, and Environment.Exit can hang while they poll.
        internal static void End()
        {
            if (Type.GetType("Mono.Runtime") != null) _exit(0);
            Environment.Exit(0);
        }

        [DllImport("libc")]
        private static extern void _exit(int status);
    }
}
