/*
 * Drives the real KCollect program and its screens through reflection and the shared App helper,
 * checking startup, login, menu navigation, the about screens, the notify screen and inactivity
 * log-off. StartProgram rebuilds the database from schema.sql and runs the real Main. A timer
 * captures the first screen and closes the form, and the form and control factory are then
 * released for later tests. The other tests open a screen through App, press named buttons or send
 * keys to the menu list, and answer the message boxes these actions raise.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JalmeTro.MobileForms;
using JalmeTro.MobileForms.Common;
using JalmeTro.MobileForms.Controls;
using JalmeTro.MobileForms.Interfaces;
using JalmeTro.MobileForms.Managers;
using JalmeTro.MobileLibrary.Configuration;
using KCollect.Controls;
using Resco.Controls.AdvancedList;
using Xunit;

namespace Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Wide enough to reach private static members of Program, such as its form field and Main,
        /// and protected instance methods such as Control.OnKeyDown.
        /// </summary>
        const BindingFlags Any = BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Looked up by name in the assembly that holds LoginControl; if that name changes, GetType
        /// returns null and every use of Program throws.
        /// </summary>
        static readonly Type Program = typeof(LoginControl).Assembly.GetType("KCollect.Program");

        /// <summary>Runs Program.Main until its first screen shows, then closes the program.</summary>
        static object StartProgram()
        {
            App.ResetNavigation();
            string database = System.IO.Path.Combine(Configuration.AppPath, "kcollect.sdf");
            // The database file is deleted and rebuilt from schema.sql on each start, so every run
            // of Main begins with the same tables and rows.
            System.IO.File.Delete(database);
            Database.Execute("Data Source=" + database, System.IO.File.ReadAllText(System.IO.Path.Combine(Configuration.AppPath, "schema.sql")));
            object first = null;
            Form form = null;
            // Main blocks in its message loop until the form closes, so the first screen can only
            // be read from a timer that ticks on that same loop's thread.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Stopping first makes the tick run once; closing the form ends Main's loop, which
                // lets the Invoke below return.
                timer.Stop();
                first = NavigationManager.CurrentControl;
                form = (Form)Program.GetField("form", Any).GetValue(null);
                form.Close();
            };
            timer.Start();
            Program.GetMethod("Main", Any).Invoke(null, null);
            // Runs only after Main has returned, so that a later StartProgram or App in another
            // test does not meet this run's form or control factory.
            App.Detach(form);
            NavigationManager.ClearControlFactory();
            return first;
        }

        [Fact]
        public void StartOpensTheLoginScreenOrTheMenuAsLoginEnabledSays()
        {
            // The first run uses the stored configuration, where the login screen is expected.
            Assert.IsType<LoginControl>(StartProgram());
            // Detaching a form must not dispose it; the using block disposes it afterwards.
            using (var form = new BaseMainForm())
            {
                App.Detach(form);
                Assert.False(form.IsDisposed);
            }
            Configuration.SetValue("LoginEnabled", "false");
            try
            {
                Assert.IsType<MenuControl>(StartProgram());
            }
            finally
            {
                // Restored in finally so that a failed assertion does not leave login switched off
                // for other tests.
                Configuration.SetValue("LoginEnabled", "true");
            }
        }

        [Fact]
        public void BackOnTheFirstScreenAsksToQuitAndCloses()
        {
            using (var app = new App("loginControl"))
            {
                // Answering 1 keeps the program open; answering 0 to the same question closes the
                // form.
                Assert.Equal(new[] { "Ukončit?" }, App.Answer(1, () => app.Press("backButton")));
                Assert.False(app.Form.IsDisposed);
                App.Answer(0, () => app.Press("backButton"));
                Assert.True(app.Form.IsDisposed);
            }
        }

        [Fact]
        public void LoginChecksTheUserAndPasswordAgainstTheUsersCodeBook()
        {
            using (var app = new App("loginControl"))
            {
                var login = Assert.IsType<LoginControl>(app.Screen);
                var user = App.Find<TextBox>(login, "userTextBox");
                var password = App.Find<TextBox>(login, "passwordTextBox");

                user.Text = "nobody";
                // Focus is placed on the password field before the box, so the check below can
                // prove it comes back there afterwards.
                password.Focus();
                Assert.Equal(new[] { "Uživatel neexistuje!" }, App.Answer(0, () => app.Press("okButton")));
                user.Text = "admin";
                password.Text = "wrong";
                Assert.Equal(new[] { "Špatné heslo!" }, App.Answer(0, () => app.Press("okButton")));
                Assert.Same(login, app.Screen);
                // the keys are back on the field that had them before the box
                Assert.True(password.Focused);

                password.Text = "heslo";
                app.Press("okButton");
                Assert.IsType<MenuControl>(app.Screen);
                Label loginLine = App.Find<Label>(app.Form, "LoginLabel");
                Assert.True(loginLine.Visible);
                Assert.Equal("Login:admin", loginLine.Text);
            }
        }

        [Fact]
        public void LoginSyncButtonOpensTheInitialImport()
        {
            using (var app = new App("loginControl"))
            {
                app.Press("toolButton");
                var sync = Assert.IsType<SyncControl>(app.Screen);
                Assert.Equal("SimpleStyle", sync.ControlStyle.Name);
            }
        }

        static void Key(MenuControl menu, Keys key)
        {
            // OnKeyDown is protected, so it is called through reflection on the menu's only
            // AdvancedList; Single throws if there is none or more than one. DoEvents then runs
            // what the key posted before the screen is checked.
            AdvancedList list = menu.Controls.OfType<AdvancedList>().Single();
            typeof(Control).GetMethod("OnKeyDown", Any).Invoke(list, new object[] { new KeyEventArgs(key) });
            Application.DoEvents();
        }

        [Fact]
        public void MenuOpensSubmenusGoesBackAndAsksBeforeALinkWithAConfirmMessage()
        {
            using (var app = new App("menuControl"))
            {
                var menu = Assert.IsType<MenuControl>(app.Screen);
                // D3 opens a submenu: MenuLevelCount goes from 0 to 1, and Back returns to 0
                // without leaving the menu screen.
                Key(menu, Keys.D3);
                Assert.Equal(1, menu.MenuLevelCount);
                app.Press("backButton");
                Assert.Equal(0, menu.MenuLevelCount);
                Assert.Same(menu, app.Screen);

                Key(menu, Keys.D3);
                // Inside that submenu, D3 is a link with a confirm message: answer 1 stays on the
                // menu, and answer 0 opens the sync screen.
                Assert.Equal(new[] { "Spustit import i export?" }, App.Answer(1, () => Key(menu, Keys.D3)));
                Assert.Same(menu, app.Screen);
                App.Answer(0, () => Key(menu, Keys.D3));
                Assert.IsType<SyncControl>(app.Screen);
            }
        }

        [Fact]
        public void AboutShowsTheProductAndVersionFromTheSettings()
        {
            using (var app = new App("menuControl"))
            {
                Key((MenuControl)app.Screen, Keys.D4);
                var about = Assert.IsType<AboutControl>(app.Screen);
                Assert.Equal("KCollect", App.Find<Label>(about, "productLabel").Text);
                Assert.Equal("1.0", App.Find<Label>(about, "versionLabel").Text);
                app.Press("backButton");
                Assert.IsType<MenuControl>(app.Screen);

                Key((MenuControl)app.Screen, Keys.D5);
                var terminal = Assert.IsType<AboutTerminalControl>(app.Screen);
                // The expected text comes from the same platform-name call rather than a fixed
                // string, so the check holds on any machine.
                Assert.Equal(JalmeTro.MobileLibrary.SystemManagement.SystemManagement.GetPlatformName(), App.Find<Label>(terminal, "typeLabel").Text);
            }
        }

        [Fact]
        public void NotifyScreenShowsItsTextAndReturns()
        {
            using (var app = new App("menuControl"))
            {
                // Pushed directly with the text to show as the context parameter.
                NavigationManager.PushControl("simpleNotifyControl", new MenuContext { Parameter = "Hotovo" });
                var notify = Assert.IsType<SimpleNotifyControl>(app.Screen);
                Assert.Equal("Hotovo", notify.Controls.OfType<Label>().Single().Text);
                app.Press("okButton");
                Assert.IsType<MenuControl>(app.Screen);
            }
        }

        [Fact]
        public void InactivityLogsTheUserOffToTheFirstScreen()
        {
            using (var app = new App("loginControl"))
            {
                App.Find<TextBox>(app.Screen, "userTextBox").Text = "admin";
                var password = App.Find<TextBox>(app.Screen, "passwordTextBox");
                password.Text = "heslo";
                password.Focus();
                app.Press("okButton");
                Assert.IsType<MenuControl>(app.Screen);

                // the inactivity timer's callback, on a pool thread as when the interval runs out
                MethodInfo callback = typeof(InactivityTimer).GetMethod("HandleTimerCallback", Any);
                var shown = App.Answer(0, () =>
                {
                    // Meanwhile the UI thread keeps pumping messages until the thread ends, so
                    // work that the callback sends to the form can run.
                    var thread = new Thread(() => callback.Invoke(InactivityTimer.GetInstance(), new object[] { null }));
                    thread.Start();
                    while (thread.IsAlive)
                    {
                        Application.DoEvents();
                    }
                });
                // Single requires exactly one box during the log-off.
                Assert.Contains("uživatel byl odhlášen", shown.Single());
                Assert.IsType<LoginControl>(app.Screen);
            }
        }
    }
}
