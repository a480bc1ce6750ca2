/*
 * Tests the navigation stack, the control and page factories, the state machine, the form style
 * loader, the menu, the RFID dialog and the status bar, mostly through static entry points. The
 * static constructor registers the Page subclasses under fixed names, so the tests can push or
 * request them by name. Because those managers are static, state such as event handlers and
 * registrations outlives a single test, so handlers are removed in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalmeTro.MobileForms;
using JalmeTro.MobileForms.Common;
using JalmeTro.MobileForms.Controls;
using JalmeTro.MobileForms.Factories;
using JalmeTro.MobileForms.Interfaces;
using JalmeTro.MobileForms.Managers;
using JalmeTro.MobileLibrary.Configuration;
using JalmeTro.MobileLibrary.RFID;
using Resco.Controls.AdvancedList;
using Xunit;

namespace Tests
{
    public class FormsTests
    {
        /// <summary>
        /// Runs once, before the class is first used, so the names stay registered for the rest of
        /// the run. A second Register under a taken name returns false, as
        /// FactoriesRegisterOnceAndPagesAreCached checks.
        /// </summary>
        static FormsTests()
        {
            ControlFactory.Register("PageA", typeof(PageA));
            ControlFactory.Register("PageB", typeof(PageB));
            ControlFactory.Register("PageC", typeof(PageC));
            ControlFactory.Register("menuTarget", typeof(MenuTarget));
        }

        [Fact]
        public void NavigationPushesPopsAndPopsToAPage()
        {
            var changes = new List<CurrentControlChangedEventArgs>();
            EventHandler<CurrentControlChangedEventArgs> handler = (s, e) => changes.Add(e);
            // The event is static, so the handler is removed in finally; otherwise later tests
            // would keep adding to this list.
            NavigationManager.CurrentControlChanged += handler;
            try
            {
                var first = new Context();
                NavigationManager.PushControl("PageA", first);
                PageA a = Assert.IsType<PageA>(NavigationManager.CurrentControl);
                Assert.Same(first, a.LastContext);

                NavigationManager.PushControl("PageB", null);
                NavigationManager.PushControl("PageC", null);
                Assert.IsType<PageC>(NavigationManager.CurrentControl);
                Assert.False(NavigationManager.FirstControl);
                // changes[0] comes from pushing PageA, so changes[1], from pushing PageB, names
                // PageA as the control being left.
                Assert.Same(a, changes[1].OriginalControl);

                // PopControl returns the control now on top, here PageB once PageC is removed.
                Assert.IsType<PageB>(NavigationManager.PopControl());
                NavigationManager.PushControl("PageC", null);

                var back = new Context();
                // PopControlToGuid pops back to the named page and hands it the new context, which
                // Page records in InitControl, then returns it. For a name not on the stack it
                // returns null.
                Assert.Same(a, NavigationManager.PopControlToGuid("PageA", back));
                Assert.Same(back, a.LastContext);
                Assert.Same(a, NavigationManager.CurrentControl);
                Assert.Null(NavigationManager.PopControlToGuid("NoSuchPage", back));

                NavigationManager.PushControl("PageB", null);
                NavigationManager.PushControl("PageC", null);
                // After popping to the first control FirstControl is true, where it was false
                // three pages deep.
                NavigationManager.PopControlsToFirst(true);
                Assert.True(NavigationManager.FirstControl);
            }
            finally
            {
                NavigationManager.CurrentControlChanged -= handler;
            }
        }

        [Fact]
        public void FactoriesRegisterOnceAndPagesAreCached()
        {
            // A second type under a taken name is refused, and the first type stays registered.
            Assert.False(ControlFactory.Register("PageA", typeof(PageB)));
            Assert.Equal(typeof(PageA), ControlFactory.GetType("PageA"));
            // Request builds a new instance on each call, unlike PageFactory below, which returns
            // the same page.
            Assert.NotSame(ControlFactory.Request("PageA"), ControlFactory.Request("PageA"));
            Assert.Null(ControlFactory.Request("unknown"));

            // data goes only to a registered constructor that takes it
            Assert.True(ControlFactory.Register("label", typeof(Label), "1", new Type[0]));
            // PageA was registered without constructor data, so a request with arguments gives
            // null. Label was registered with an empty parameter type list and accepts an empty
            // argument array.
            Assert.Null(ControlFactory.Request("PageA", new object[] { "x" }));
            Assert.IsType<Label>(ControlFactory.Request("label", new object[0]));

            Page page = (Page)PageFactory.GetForm("PageB");
            // GetForm returns the cached page and, when given a context, clears it again, so
            // ClearCount rises.
            int cleared = page.ClearCount;
            Assert.Same(page, PageFactory.GetForm("PageB", new Context()));
            Assert.True(page.ClearCount > cleared);
            Assert.Null(PageFactory.GetForm("unknown"));
        }

        [Fact]
        public void StateMachineFollowsPatternsAndAutoTransitions()
        {
            var actions = new List<string>();
            // The validation passes a transition named Accept, or one named Parameter when the
            // pressed key equals the transition's parameter. The action records each action name
            // so their order can be checked.
            StateFunction validation = (string name, ref StateContext c) =>
                name == "Accept" || (name == "Parameter" && c.Parameter == c.TransitionParameter);
            StateFunction action = (string name, ref StateContext c) => { actions.Add(name); return true; };
            StateMachine machine = StateMachine.LoadFromXml<StateMachine>(
                Path.Combine(Configuration.AppPath, "data/machine.xml"), validation, action);
            var context = new StateContext();

            Assert.Equal("start", machine.CurrentState.Identifier);
            // A Scanner event finds no passing transition from start, so NextState returns false
            // and the state stays start.
            Assert.False(machine.NextState(ActivationCondition.Scanner, ref context));
            Assert.True(machine.NextState(ActivationCondition.EnterValue, ref context));
            Assert.Equal("item1", machine.CurrentState.Identifier);

            // "#^item" reaches item1; the auto transition goes on from auto to end
            Assert.True(machine.NextState(ActivationCondition.Scanner, ref context));
            Assert.Equal("end", machine.CurrentState.Identifier);
            // Save and Scan ran during the two transitions, in this order.
            Assert.Equal(new[] { "Save", "Scan" }, actions);

            // "!#^(item|auto)" reaches end and start, not item2
            Assert.True(machine.NextState(ActivationCondition.ManualActivate, ref context));
            Assert.Equal("start", machine.CurrentState.Identifier);

            // "*" reaches every state, when the pressed key is the transition's parameter
            context.Parameter = "F6";
            // F6 is not the transition's parameter, so validation fails and the state is kept.
            Assert.False(machine.NextState(ActivationCondition.KeyActivate, ref context));
            context.Parameter = "F5";
            Assert.True(machine.NextState(ActivationCondition.KeyActivate, ref context));
            Assert.Equal("item2", machine.CurrentState.Identifier);
            Assert.False(machine.NextState(ActivationCondition.ManualActivate, ref context));

            // A file that does not exist gives null rather than an exception.
            Assert.Null(StateMachine.LoadFromXml<StateMachine>("missing.xml", validation, action));
        }

        [Fact]
        public void XmlLoaderReadsTheShippedFormStyles()
        {
            Assert.True(Configuration.LoadConfig("app.config"));
            FormStyles styles = XmlLoader.LoadConfiguration<FormStyles>("FormStyles");
            FormStyle style = styles.GetFormStyleByName("DefaultStyle");
            // The shipped DefaultStyle places Back, Action1 and Next in this order of position.
            Assert.Equal(new[] { ControlButton.Back, ControlButton.Action1, ControlButton.Next },
                style.ControlButtonStyles.OrderBy(b => b.Position).Select(b => b.Function).ToArray());
            // An unknown style name throws InvalidOperationException rather than returning null.
            Assert.Throws<InvalidOperationException>(() => styles.GetFormStyleByName("NoStyle"));
        }

        [Fact]
        public void MenuOpensSubmenusAndHandsOnItsParameters()
        {
            Assert.True(Configuration.LoadConfig("app.config"));
            Configuration.AppSettings["MenuStructure"] = "data/menu.xml";
            var menu = new MenuControl();
            // The context carries user u1 and a=9, and the chosen entry adds b=2; all three reach
            // the target together.
            menu.InitControl(new Context { Parameters = new Dictionary<string, string> { { "user", "u1" }, { "a", "9" } } });

            menu.ButtonPressed(ControlButton.Next);
            // The first Next opens a submenu one level deep, and the second opens the entry chosen
            // there.
            Assert.Equal(1, menu.MenuLevelCount);

            menu.ButtonPressed(ControlButton.Next);
            MenuTarget target = Assert.IsType<MenuTarget>(NavigationManager.CurrentControl);
            // A plain entry hands on a Context, not a MenuContext, whose parameters merge the
            // menu's own with the entry's.
            Assert.IsNotType<MenuContext>(target.LastContext);
            Assert.Equal(new Dictionary<string, string> { { "a", "9" }, { "b", "2" }, { "user", "u1" } },
                target.LastContext.Parameters);

            menu.ButtonPressed(ControlButton.Back);
            Assert.Equal(0, menu.MenuLevelCount);
            AdvancedList list = menu.Controls.OfType<AdvancedList>().Single();
            // The second row at the top level opens the target with a MenuContext whose Parameter
            // is Import.
            list.SelectedRow = list.DataRows[1];
            menu.ButtonPressed(ControlButton.Next);
            Assert.Equal("Import", Assert.IsType<MenuContext>(target.LastContext).Parameter);

            // a menu file that does not load leaves the menu empty
            Configuration.AppSettings["MenuStructure"] = "data/missing.xml";
            Assert.Empty(new MenuControl().Controls.OfType<AdvancedList>().Single().DataRows);
        }

        [Fact]
        public void RfidDialogTakesTheSelectedTagOnEnter()
        {
            using (var dialog = new RfidScanDialog())
            {
                // The key handler is private, so it is called by reflection with a carriage return
                // as the Enter key.
                var enter = typeof(RfidScanDialog).GetMethod("RfidScanDialog_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                enter.Invoke(dialog, new object[] { dialog, new KeyPressEventArgs('\r') });
                // Enter with no items yields no results.
                Assert.Empty(dialog.Results);

                var tags = new List<RFIDTag> { new RFIDTag { Identifier = "1" }, new RFIDTag { Identifier = "2" } };
                dialog.Items = tags;
                AdvancedList list = dialog.Controls.OfType<AdvancedList>().Single();
                list.SelectedRow = list.DataRows[1];
                enter.Invoke(dialog, new object[] { dialog, new KeyPressEventArgs('\r') });
                // Enter takes the tag of the selected row, the second one, and closes the dialog
                // with OK.
                Assert.Same(tags[1], dialog.Results.Single());
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
        }

        [Fact]
        public void StatusBarShowsTheModifierKeysAsSet()
        {
            using (var form = new Form())
            {
                var bar = new MobileDeviceBar.MobileDeviceBar();
                form.Controls.Add(bar);
                // The form is shown because a WinForms control reads Visible as false while its
                // form is hidden; the label asserts depend on this.
                form.Show();
                Control alpha = bar.Controls.Find("AlphaKeyLabel", false).Single();
                Control shift = bar.Controls.Find("ShiftKeyLabel", false).Single();

                bar.AlphaNotification = true;
                // Short shows A for alpha, and shift stays hidden since only the alpha
                // notification is set.
                bar.KeyboardNotifyFormat = MobileDeviceBar.KeyboardNotifyFormatType.Short;
                Assert.True(alpha.Visible);
                Assert.Equal("A", alpha.Text);
                Assert.False(shift.Visible);

                bar.KeyboardNotifyFormat = MobileDeviceBar.KeyboardNotifyFormatType.Full;
                // Full spells the word out, and Hidden hides the label even though the alpha
                // notification is still on.
                Assert.Equal("Alpha", alpha.Text);
                bar.KeyboardNotifyFormat = MobileDeviceBar.KeyboardNotifyFormatType.Hidden;
                Assert.False(alpha.Visible);
            }
        }
    }
}
