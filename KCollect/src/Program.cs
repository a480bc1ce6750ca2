/*
 * Starts the application. It creates the main form, registers every screen key and pushes the
 * first screen before running the message loop. The first screen is "loginControl" when
 * LoginEnabled is true, and "menuControl" otherwise.
 */
using System;
using System.Windows.Forms;

using JalmeTro.MobileForms;
using JalmeTro.MobileForms.Controls;
using JalmeTro.MobileForms.Factories;
using JalmeTro.MobileForms.Common;
using JalmeTro.MobileForms.Interfaces;
using JalmeTro.MobileForms.Managers;

using KCollect.Properties;
using KCollect.Controls;

using JalmeTro.MobileLibrary.Configuration;
using JalmeTro.MobileLibrary.Localization;
using Resco.Controls.AdvancedList;

namespace KCollect
{
    static class Program
    {
        private static BaseMainForm form = null;
        
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            form = new BaseMainForm(true);
            // Registration must come before PushControl so that the pushed keys resolve.
            RegisterControls();
            // Without settings no screen is pushed, Application.Run is skipped and Main returns.
            if(Configuration.AppSettings != null)
            {
                // Convert.ToBoolean gives false for a null value, so that case opens the menu.
                // Text that is neither "true" nor "false" throws FormatException.
                bool isLoginEnabled = Convert.ToBoolean(Configuration.AppSettings["LoginEnabled"]);
                if (isLoginEnabled)
                {
                    NavigationManager.PushControl("loginControl", null);
                }
                else
                {
                    NavigationManager.PushControl("menuControl", null);
                }
                Application.Run(form);
            }
        }
        
        private static void RegisterControls()
        {
            MenuControl.Register();
            AboutControl.Register();
            AboutTerminalControl.Register();
            HeaderListControl.Register();
            StateMachineControl.Register();
            SyncControl.Register();
            ItemListControl.Register();
            MachineMenuControl.Register();
            CodeBookListControl.Register();
            SimpleNotifyControl.Register();
            LoginControl.Register();
        }

    }
}
