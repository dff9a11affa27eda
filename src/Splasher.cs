using System;
using System.Threading;
using System.Windows.Forms;

namespace BrisaFen
{
    // Shows a splash form on its own thread while the main window is built.
    public static class Splasher
    {
        private static readonly object sync = new object();
        private static Form splashForm;
        private static Thread splashThread;

        public static void Show(Type splashFormType)
        {
            lock (sync)
            {
                if (splashThread != null)
                {
                    return;
                }
                ManualResetEvent shown = new ManualResetEvent(false);
                Thread thread = new Thread(() =>
                {
                    try
                    {
                        Form form = (Form)Activator.CreateInstance(splashFormType);
                        form.Shown += (s, e) => shown.Set();
                        splashForm = form;
                        Application.Run(form);
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        shown.Set();
                    }
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                splashThread = thread;
                thread.Start();
                shown.WaitOne();
            }
        }

        public static void Close()
        {
            Form form;
            Thread thread;
            lock (sync)
            {
                form = splashForm;
                thread = splashThread;
                splashForm = null;
                splashThread = null;
            }
            if (thread == null)
            {
                return;
            }
            try
            {
                if (form != null && !form.IsDisposed && form.IsHandleCreated)
                {
                    form.Invoke((MethodInvoker)form.Close);
                }
            }
            catch (InvalidOperationException)
            {
            }
            if (thread != Thread.CurrentThread)
            {
                thread.Join();
            }
        }
    }
}
