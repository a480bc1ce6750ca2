/*
 * Keeps a history stack of screens and the one shown now, and moves between them. Pushing saves
 * the current screen on the stack before showing a new one, and each pop variant takes screens off
 * the stack and makes the result current, optionally clearing it or reinitializing it with a
 * Context first. Every change of screen goes through the CurrentControl setter, which moves
 * inactivity-timer click tracking to the new screen, raises CurrentControlChanged and calls
 * OnNavigatedTo. Overloads with a confirmMessage ask a yes/cancel question first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalmeTro.MobileForms.Common;
using JalmeTro.MobileForms.Controls;
using JalmeTro.MobileForms.Factories;
using JalmeTro.MobileForms.Interfaces;

namespace JalmeTro.MobileForms.Managers
{
    /// <summary>
    /// Zajišuje navigaci v aplikaci - hlídá aktuálně zobrazené okno, možnost pøecházet mezi okny.
    /// </summary>
    public static class NavigationManager
    {
        /// <summary>
        /// Earlier screens, newest on top. The first push stores whatever CurrentControl was at
        /// that moment, which is null if nothing had been set, so the bottom entry can be null.
        /// </summary>
        private static Stack<INavigationForm> ControlsStack = new Stack<INavigationForm>();
        #region Current Control
        /// <summary>
        /// Assigning this field directly would skip the timer, event and OnNavigatedTo steps of the
        /// setter.
        /// </summary>
        private static INavigationForm currentControl;
        /// <summary>
        /// Pøedává nebo vrací aktuálnì zobrazené okno.
        /// </summary>
        public static INavigationForm CurrentControl
        {
            get
            {
                return currentControl;
            }
            set
            {
                // The old screen's Click handlers are removed before the swap so taps on a hidden
                // screen stop resetting the timer; the as cast yields null for screens that are
                // not Controls, and both timer methods return early on null.
                InactivityTimer.UnregisterControls(CurrentControl as System.Windows.Forms.Control);
                INavigationForm originalControl = currentControl;
                currentControl = value;
                InactivityTimer.RegisterControls(CurrentControl as System.Windows.Forms.Control);
                // Listeners get the new screen as sender and both screens in the args, and this
                // runs before OnNavigatedTo.
                CallCurrentControlChanged(originalControl, currentControl);
                // Only screens that also implement INavigationInfo are told they were navigated
                // to.
                if ( currentControl is INavigationInfo)
                    (currentControl as INavigationInfo).OnNavigatedTo();

            }
        }

        /// <summary>
        /// Vrací, jestli je aktuální okno první
        /// </summary>
        public static bool FirstControl
        {
            get
            {
                // Counts 0 and 1 both mean first, so PopControlsToFirst stops with one entry still
                // in the stack.
                return ControlsStack.Count == 1 || ControlsStack.Count == 0;
            }
        }
        #endregion

        #region Events
        
        public static event EventHandler<CurrentControlChangedEventArgs> CurrentControlChanged;
        
        private static void CallCurrentControlChanged(INavigationForm originalControl, INavigationForm newControl)
        {
            if (CurrentControlChanged != null)
                CurrentControlChanged(currentControl, new CurrentControlChangedEventArgs(originalControl, newControl));
        }
        #endregion

        #region Pop
        
        /// <summary>
        /// Stack.Pop throws InvalidOperationException on an empty stack, so this needs an earlier
        /// push; the screen shown until now is dropped, not stored.
        /// </summary>
        public static INavigationForm PopControl()
        {
            CurrentControl = ControlsStack.Pop();
            return CurrentControl;
        }
        
        /// <summary>
        /// A null or empty message skips the prompt; a declined prompt returns null and leaves the
        /// stack and current screen untouched. The other confirmMessage overloads follow the same
        /// rule.
        /// </summary>
        public static INavigationForm PopControl(string confirmMessage)
        {
            bool result = true;

            if (confirmMessage != null && confirmMessage != string.Empty)
            {
                result = MessageBoxWrapper.ShowYesCancel(confirmMessage);
            }

            if (result)
                return PopControl();

            return null;

        }
        
        /// <summary>
        /// ClearControl runs before the setter, so the screen is already reset when
        /// CurrentControlChanged fires.
        /// </summary>
        public static INavigationForm PopControl(bool clear)
        {
            INavigationForm navigationForm = ControlsStack.Pop();
            if (clear)
            {
                navigationForm.ClearControl();
            }
            CurrentControl = navigationForm;

            return navigationForm;
        }
        
        public static INavigationForm PopControl(bool clear, string confirmMessage)
        {
            bool result = true;

            if (confirmMessage != null && confirmMessage != string.Empty)
            {
                result = MessageBoxWrapper.ShowYesCancel(confirmMessage);
            }

            if (result)
                return PopControl(clear);

            return null;

        }
        
        /// <summary>
        /// A null context leaves the screen as it was when pushed; otherwise InitControl runs
        /// before it becomes current, and its bool result is ignored.
        /// </summary>
        public static INavigationForm PopControl(Context context)
        {
            INavigationForm navigationForm = ControlsStack.Pop();

            if (context != null)
            {
                navigationForm.InitControl(context);
            }

            CurrentControl = navigationForm;

            return navigationForm;
        }
        
        public static INavigationForm PopControl(Context context, string confirmMessage)
        {
            bool result = true;

            if (confirmMessage != null && confirmMessage != string.Empty)
            {
                result = MessageBoxWrapper.ShowYesCancel(confirmMessage);
            }

            if (result)
                return PopControl(context);

            return null;

        }

        #endregion
        #region PopFirst
        
        /// <summary>
        /// Pops until one entry remains, and the last popped screen becomes current. Example: stack
        /// [S0, A, B] with C shown pops B, then A, leaves S0 and shows A. With zero or one entries
        /// nothing is popped and the current screen is assigned again, so the change event fires
        /// with the same screen as old and new.
        /// </summary>
        public static INavigationForm PopControlsToFirst(bool clear)
        {
            INavigationForm navigationForm = CurrentControl;

            while (!FirstControl)
                navigationForm = ControlsStack.Pop();

            if (clear)
                navigationForm.ClearControl();
            
            CurrentControl = navigationForm;

            return navigationForm;
        }

        
        public static INavigationForm PopControlsToFirst(bool clear, string confirmMessage)
        {
            bool result = true;

            if (confirmMessage != null && confirmMessage != string.Empty)
            {
                result = MessageBoxWrapper.ShowYesCancel(confirmMessage);
            }

            if (result)
                return PopControlsToFirst(clear);

            return null;
        }

        #endregion
        #region PopGuid
        
        /// <summary>
        /// If any stacked screen's PageName equals guid, pops everything above the topmost match
        /// and the match itself, which becomes current. Example: top-down [B, target, A] pops B and
        /// target, leaving [A]. With no match nothing is popped, null is returned and the current
        /// screen stays. String.Compare is case-sensitive, so "AboutControl" does not match
        /// "aboutControl".
        /// </summary>
        public static INavigationForm PopControlToGuid(string guid, Context context)
        {
            INavigationForm navigationForm = null;
            // The filter only decides whether popping starts; since a match is known to exist, the
            // loop ends at the topmost one.
            IEnumerable<INavigationForm> controls = ControlsStack.Where(c => c != null && String.Compare(c.PageName, guid) == 0);
            if (controls.Count() > 0)
            {
                do
                {
                    navigationForm = ControlsStack.Pop();
                } while (String.Compare(navigationForm.PageName, guid) != 0);
            }

            if (navigationForm != null)
            {
                if (context != null)
                {
                    // The context is applied before the setter, so listeners and OnNavigatedTo see
                    // the initialized screen.
                    navigationForm.InitControl(context);
                }
                CurrentControl = navigationForm;
            }

            return navigationForm;

        }

        
        public static INavigationForm PopControlToGuid(string guid, Context context, string confirmMessage)
        {
            bool result = true;

            if (confirmMessage != null && confirmMessage != string.Empty)
            {
                result = MessageBoxWrapper.ShowYesCancel(confirmMessage);
            }

            if (result)
                return PopControlToGuid(guid, context);

            return null;
        }

        
        /// <summary>
        /// Same search as the context overload, but the found screen is optionally cleared instead
        /// of reinitialized.
        /// </summary>
        public static INavigationForm PopControlToGuid(string guid, bool clear)
        {
            INavigationForm navigationForm = null;

            IEnumerable<INavigationForm> controls = ControlsStack.Where(c => c != null && String.Compare(c.PageName, guid) == 0);
            if (controls.Count() > 0)
            {
                do
                {
                    navigationForm = ControlsStack.Pop();
                } while (String.Compare(navigationForm.PageName, guid) != 0);
            }

            if (navigationForm != null)
            {
                if (clear)
                {
                    navigationForm.ClearControl();
                }
            }

            if (navigationForm != null)
            {
                CurrentControl = navigationForm;
            }

            return navigationForm;

        }

        
        public static INavigationForm PopControlToGuid(string guid, bool clear, string confirmMessage)
        {
            bool result = true;

            if (confirmMessage != null && confirmMessage != string.Empty)
            {
                result = MessageBoxWrapper.ShowYesCancel(confirmMessage);
            }

            if (result)
                return PopControlToGuid(guid, clear);

            return null;
        }

        
        /// <summary>
        /// Clearing happens before InitControl, so the context is applied to an emptied screen.
        /// </summary>
        public static INavigationForm PopControlToGuid(string guid, Context context, bool clear)
        {
            INavigationForm navigationForm = null;

            IEnumerable<INavigationForm> controls = ControlsStack.Where(c => c != null && String.Compare(c.PageName, guid) == 0);
            if (controls.Count() > 0)
            {
                do
                {
                    navigationForm = ControlsStack.Pop();
                } while (String.Compare(navigationForm.PageName, guid) != 0);
            }

            if (navigationForm != null)
            {
                if (clear)
                {
                    navigationForm.ClearControl();
                }
                if (context != null)
                {
                    navigationForm.InitControl(context);
                }
                CurrentControl = navigationForm;
            }

            return navigationForm;

        }

        
        public static INavigationForm PopControlToGuid(string guid, Context context, bool clear, string confirmMessage)
        {
            bool result = true;

            if (confirmMessage != null && confirmMessage != string.Empty)
            {
                result = MessageBoxWrapper.ShowYesCancel(confirmMessage);
            }

            if (result)
                return PopControlToGuid(guid, context, clear);

            return null;
        }
        #endregion
        #region Push

        /// <summary>
        /// The current screen goes onto the stack before the new one is shown, so a later
        /// PopControl returns to it.
        /// </summary>
        public static void PushControl(INavigationForm control)
        {
            ControlsStack.Push(CurrentControl);
            CurrentControl = control;

        }

        /// <summary>
        /// The result of PageFactory.GetForm is cast with as, so a null result or an object that is
        /// not an INavigationForm pushes nothing.
        /// </summary>
        public static void PushControl(string guid, Context context)
        {
            INavigationForm control = PageFactory.GetForm(guid, context) as INavigationForm;
            if (control != null)
                PushControl(control);

        }

        /// <summary>
        /// A declined prompt pushes nothing; these overloads return no value, so callers cannot
        /// tell it happened.
        /// </summary>
        public static void PushControl(INavigationForm control, string confirmMessage)
        {
            bool result = true;

            if (confirmMessage != null && confirmMessage != string.Empty)
            {
                result = MessageBoxWrapper.ShowYesCancel(confirmMessage);
            }

            if (result)
                PushControl(control);

        }

        public static void PushControl(string guid, Context context, string confirmMessage)
        {
            bool result = true;

            if (confirmMessage != null && confirmMessage != string.Empty)
            {
                result = MessageBoxWrapper.ShowYesCancel(confirmMessage);
            }

            if (result)
                PushControl(guid, context);

        }
        #endregion

        /// <summary>
        /// Only delegates to PageFactory.ClearControls; the navigation stack and current screen are
        /// not changed.
        /// </summary>
        public static void ClearControlFactory()
        {
            PageFactory.ClearControls();
        }

    }

}
