/*
 * Gives the tests one STA thread, fed through a queue, on which all window work happens. Run posts
 * a test body there, blocks the calling thread until it finishes, then rethrows any failure. A 50
 * ms WinForms timer created on that thread calls AnswerDialogs, which hands each modal window to
 * OnDialog or records its text in Dialogs and closes it with Answer; the ticks run inside the
 * program's own modal loops and during Pump. Dialogs, Answer and OnDialog are static and reset at
 * the start of each Run, and test parallelization is off for the assembly because all tests share
 * this thread and state.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ArchTool.Tests
{
    /// <summary>
    /// Runs every UI step on one thread, answers the modal dialogs the program opens and records
    /// what they said.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Work for the UI thread, taken one action at a time in the order added.
        /// </summary>
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        /// <summary>
        /// Created on first use from inside the UI thread, since a WinForms timer ticks on the
        /// thread that created it.
        /// </summary>
        static System.Windows.Forms.Timer dialogTimer;

        /// <summary>The text of every modal dialog answered so far.</summary>
        public static readonly List<string> Dialogs = new List<string>();

        /// <summary>How the next modal dialogs are answered.</summary>
        public static DialogResult Answer = DialogResult.OK;

        /// <summary>Lets a test work a modal window itself: returns true for the windows it handles.</summary>
        public static Func<Form, bool> OnDialog;

        static Ui()
        {
            // The loop never ends; as a background thread it does not keep the test process alive.
            Thread thread = new Thread(() =>
            {
                foreach (Action action in queue.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            // WinForms windows and dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            queue.Add(() =>
            {
                try
                {
                    if (dialogTimer == null)
                    {
                        dialogTimer = new System.Windows.Forms.Timer { Interval = 50 };
                        dialogTimer.Tick += (s, e) => AnswerDialogs();
                        dialogTimer.Start();
                    }
                    // Each test starts with no recorded dialogs, OK answers and no custom handler.
                    Dialogs.Clear();
                    Answer = DialogResult.OK;
                    OnDialog = null;
                    action();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    // Every window still open, including ones a test left behind, is disposed so
                    // the next test starts with none; ToList copies the collection because
                    // disposing removes forms from it.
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
                // Rethrows on the test's thread with the original stack trace, so xUnit reports
                // the real failure.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        static void AnswerDialogs()
        {
            // Only modal windows are answered; ToList is needed because setting DialogResult
            // closes the window and changes OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                if (OnDialog != null && OnDialog(form))
                {
                    continue;
                }
                // Caption, every child control's text and any message text, joined by spaces, so
                // tests can look for message and button captions with Contains.
                Dialogs.Add(string.Join(" ", Texts(form)));
                form.DialogResult = Answer;
            }
        }

        static IEnumerable<string> Texts(Control control)
        {
            // Depth-first: the control's own text, then each child's texts in control order.
            yield return control.Text;
            // Mono's MessageBox draws its text itself.
            FieldInfo messageText = control.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (messageText != null)
            {
                yield return (string)messageText.GetValue(control);
            }
            foreach (Control child in control.Controls)
            {
                foreach (string text in Texts(child))
                {
                    yield return text;
                }
            }
        }

        /// <summary>Processes window messages until the condition holds.</summary>
        public static void Pump(Func<bool> until, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until())
            {
                // Fails the test after the given seconds instead of hanging; the condition is
                // checked before each wait.
                Assert.True(DateTime.Now < end, "timed out waiting for the window");
                // DoEvents lets the dialog timer and window events run on this thread while it
                // waits.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Waits until a modal dialog has been answered and returns its text.</summary>
        public static string NextDialog()
        {
            // Counts from the dialogs recorded so far, so only a dialog answered after this call
            // ends the wait.
            int count = Dialogs.Count;
            Pump(() => Dialogs.Count > count);
            return Dialogs[count];
        }

        public static T Field<T>(object target, string name)
        {
            // GetField returns null for an unknown name, which surfaces as a
            // NullReferenceException; the cast throws if the field is not a T.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Call(object target, string method, params object[] args)
        {
            // Only non-public instance methods are found; an exception thrown by the method
            // arrives wrapped in a TargetInvocationException.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }
    }
}
