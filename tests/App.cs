/*
 * Drives the program's screens from tests, with no device and no user. The constructor clears
 * navigation state left by earlier tests, builds the main form, registers the screens through
 * KCollect.Program's RegisterControls, makes a database and pushes the first screen. Dispose
 * undoes the program-wide hooks the form joined. Press and Click call the click handlers directly
 * and then pump the message queue, and Answer closes the message boxes an action opens modally.
 * Several helpers reach private members by name through reflection, so renaming those members
 * breaks the helpers at run time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalmeTro.MobileForms;
using JalmeTro.MobileForms.Common;
using JalmeTro.MobileForms.Controls;
using JalmeTro.MobileForms.Interfaces;
using JalmeTro.MobileForms.Managers;
using JalmeTro.MobileLibrary.Configuration;

namespace Tests
{
    /// <summary>
    /// The program as Program joins it: the main form with the shipped settings, the screens
    /// registered by Program, a fresh database, navigation starting empty.
    /// </summary>
    public sealed class App : IDisposable
    {
        /// <summary>
        /// Looked up by name; if the type is not found this is null and the constructor fails when
        /// it invokes RegisterControls.
        /// </summary>
        static readonly Type Program = typeof(KCollect.Controls.LoginControl).Assembly.GetType("KCollect.Program");
        const BindingFlags Static = BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        const BindingFlags Instance = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public readonly BaseMainForm Form;
        public readonly string ConnectionString;

        public App(string firstScreen)
        {
            // Runs before the form is built, so a screen left on the static stack by an earlier
            // test cannot be shown.
            ResetNavigation();
            Form = new BaseMainForm(true);
            // Must run before PushControl, which looks the first screen up by the name registered
            // here.
            Program.GetMethod("RegisterControls", Static).Invoke(null, null);
            ConnectionString = Database.Create();
            Form.Show();
            NavigationManager.PushControl(firstScreen, null);
            // Lets the queued window messages from showing and pushing run, so the screen is laid
            // out before the test reads it.
            Application.DoEvents();
        }

        public Control Screen { get { return (Control)NavigationManager.CurrentControl; } }

        /// <summary>Taps one of the form's bottom buttons: okButton, backButton, toolButton, toolButton2.</summary>
        public void Press(string button)
        {
            // Single throws unless exactly one control anywhere under the form has this name.
            Click(Find<Control>(Form, button));
        }

        public static void Click(Control control)
        {
            // OnClick is protected, so it is invoked through reflection; it raises Click as a tap
            // would. DoEvents then runs the messages those handlers queued.
            typeof(Control).GetMethod("OnClick", Instance).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Runs the action, answering the message box it shows with the given choice; gives the texts shown.</summary>
        public static List<string> Answer(int? choice, Action action)
        {
            var shown = new List<string>();
            var answered = new HashSet<MessageBoxMulti>();
            // A Windows Forms timer ticks only while a message loop runs, which a modal box
            // provides while the action waits on it.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // HashSet.Add returns false for a box already handled, so a box still visible on a
                // later tick is not answered or recorded twice.
                foreach (MessageBoxMulti box in Application.OpenForms.OfType<MessageBoxMulti>().Where(b => b.Visible && answered.Add(b)).ToList())
                {
                    shown.Add(box.Controls.OfType<TextBox>().Single().Text);
                    box.Result = choice;
                    box.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopped even if the action throws, so the timer cannot answer boxes shown after
                // this call.
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }

        public static int FreePort()
        {
            // Port 0 lets the system choose a free port; stopping the probe releases it for the
            // server the test starts.
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Navigation as a program that has just started: no screen yet.</summary>
        public static void ResetNavigation()
        {
            ((Stack<INavigationForm>)typeof(NavigationManager).GetField("ControlsStack", Static).GetValue(null)).Clear();
            // These static fields outlive each test in the same process; if either name no longer
            // matches, GetField gives null and this throws.
            typeof(NavigationManager).GetField("currentControl", Static).SetValue(null, null);
        }

        /// <summary>Detaches a closed form from the program-wide events it joined.</summary>
        public static void Detach(Form form)
        {
            Remove(typeof(NavigationManager).GetField("CurrentControlChanged", Static), null, form);
            Remove(typeof(InactivityTimer).GetField("TimerFinished", Instance), InactivityTimer.GetInstance(), form);
        }

        static void Remove(FieldInfo field, object owner, object target)
        {
            var handlers = (Delegate)field.GetValue(owner);
            if (handlers != null)
            {
                // Keeps every handler whose target is not the form; combining an empty array gives
                // null, which leaves the event with no handlers.
                field.SetValue(owner, Delegate.Combine(handlers.GetInvocationList().Where(d => d.Target != target).ToArray()));
            }
        }

        public void Dispose()
        {
            NavigationManager.ClearControlFactory();
            Detach(Form);
            InactivityTimer.GetInstance().StopTimer();
            // A test may already have closed and disposed the form.
            if (!Form.IsDisposed)
            {
                Form.Dispose();
            }
        }
    }
}
