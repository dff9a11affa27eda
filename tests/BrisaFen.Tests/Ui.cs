using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BrisaFen.Tests
{
    /// <summary>
    /// Runs each test body on one UI thread, answers the dialogs a job opens and reaches the forms' private members,
    /// so the tests go through the program's own handlers as a user's clicks would.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly Dictionary<Type, Action<Form>> handlers = new Dictionary<Type, Action<Form>>();
        static System.Windows.Forms.Timer timer;
        static Exception handlerError;

        /// <summary>Texts of the message boxes shown during the test, in order.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>How the next message boxes are answered.</summary>
        public static DialogResult Answer = DialogResult.OK;

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                lock (Messages)
                {
                    Messages.Clear();
                }
                handlers.Clear();
                handlerError = null;
                Answer = DialogResult.OK;
                if (timer == null)
                {
                    timer = new System.Windows.Forms.Timer();
                    timer.Interval = 50;
                    timer.Tick += (s, e) => Tick();
                }
                timer.Start();
                try
                {
                    body();
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    error = handlerError ?? error;
                    timer.Stop();
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Dispose();
                    }
                    done.Set();
                }
            });
            done.Wait();
            if (error != null)
            {
                throw new Exception("UI test failed: " + error.Message, error);
            }
        }

        /// <summary>Runs the action once on the first shown form of type T (a modal dialog the job opens).</summary>
        public static void On<T>(Action<T> action) where T : Form
        {
            handlers[typeof(T)] = form => action((T)form);
        }

        static void Tick()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    string text = (string)form.GetType().GetField("msgbox_text", All).GetValue(form);
                    lock (Messages)
                    {
                        Messages.Add(text);
                    }
                    form.DialogResult = Answer;
                    continue;
                }
                Action<Form> action;
                if (form.Visible && handlers.TryGetValue(form.GetType(), out action))
                {
                    handlers.Remove(form.GetType());
                    Form shown = form;
                    // A failed check in the dialog closes it and fails the test, rather than leave the job waiting on it.
                    form.BeginInvoke((MethodInvoker)(() =>
                    {
                        try
                        {
                            action(shown);
                        }
                        catch (Exception e)
                        {
                            handlerError = handlerError ?? e;
                            shown.Close();
                        }
                    }));
                }
            }
        }

        public static bool Wait(Func<bool> condition, int milliseconds = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static bool WaitMessage(string text, int milliseconds = 60000)
        {
            return Wait(() => { lock (Messages) { return Messages.Any(m => m.Contains(text)); } }, milliseconds);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, All).Invoke(target, args);
        }

        public static T Get<T>(object target, string member)
        {
            Type type = target.GetType();
            FieldInfo field = type.GetField(member, All);
            return (T)(field != null ? field.GetValue(target) : type.GetProperty(member, All).GetValue(target));
        }

        public static void Set(object target, string member, object value)
        {
            Type type = target.GetType();
            FieldInfo field = type.GetField(member, All);
            if (field != null)
            {
                field.SetValue(target, value);
            }
            else
            {
                type.GetProperty(member, All).SetValue(target, value);
            }
        }
    }

    /// <summary>Mail the tests make: mbox files in a fresh temp folder.</summary>
    static class Mail
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "brisafen-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Message n is dated 10:00 UTC on the (2n+1)th of January 2024, onwards, unless it is undated.</summary>
        public static string Message(int n, string cc = null, bool attachment = false, bool dated = true, string subject = null)
        {
            string date = new DateTime(2024, 1, 1, 10, 0, 0).AddDays(2 * n).ToString("ddd, dd MMM yyyy HH:mm:ss +0000", System.Globalization.CultureInfo.InvariantCulture);
            StringBuilder m = new StringBuilder();
            m.Append("From sender" + n + "@example.com Mon Jan 15 10:00:00 2024\n");
            m.Append("From: Sender " + n + " <sender" + n + "@example.com>\nTo: rcpt@example.com\n");
            if (cc != null)
            {
                m.Append("Cc: " + cc + "\n");
            }
            m.Append("Subject: " + (subject ?? "Subject " + n) + (dated ? "\nDate: " + date : "") + "\nMessage-ID: <m" + n + "@example.com>\nMIME-Version: 1.0\n");
            if (attachment)
            {
                m.Append("Content-Type: multipart/mixed; boundary=\"b1\"\n\n--b1\nContent-Type: text/plain\n\nBody text " + n + "\n");
                m.Append("--b1\nContent-Type: text/plain; name=\"note.txt\"\nContent-Disposition: attachment; filename=\"note.txt\"\nContent-Transfer-Encoding: base64\n\n");
                m.Append(Convert.ToBase64String(Encoding.ASCII.GetBytes("attached words")) + "\n--b1--\n\n");
            }
            else
            {
                m.Append("Content-Type: text/plain\n\nBody text " + n + "\n\n");
            }
            return m.ToString();
        }

        public static string Mbox(string folder, string name, params string[] messages)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, string.Concat(messages));
            return path;
        }

        public static string Mbox(string folder, string name, int count)
        {
            return Mbox(folder, name, Enumerable.Range(1, count).Select(n => Message(n)).ToArray());
        }
    }
}
