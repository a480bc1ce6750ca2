/*
 * A screen that shows one translated message. InitControl puts the menu entry's parameter into a
 * label that fills the screen, and Back or Next calls NavigationManager.PopControl. Register adds
 * the screen to the control factory under a fixed name.
 */
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.MobileForms.Common;
using JalmeTro.MobileForms.Factories;
using JalmeTro.MobileForms.Interfaces;
using JalmeTro.MobileForms.Managers;
using JalmeTro.MobileLibrary.Localization;

namespace KCollect.Controls
{
    /// <summary>
    /// Shows the text it is given (the menu entry's parameter) and returns to the previous screen
    /// on Back or Next.
    /// </summary>
    public class SimpleNotifyControl : UserControl, INavigationForm, IFormStyleControl
    {
        private static readonly string controlName = "simpleNotifyControl";
        private readonly Label textLabel;

        public SimpleNotifyControl()
        {
            textLabel = new Label();
            textLabel.Dock = DockStyle.Fill;
            textLabel.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            textLabel.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(textLabel);
            // The style is read from the FormStyles configuration each time the control is built,
            // using its AboutStyle entry.
            ControlStyle = XmlLoader.LoadConfiguration<FormStyles>("FormStyles").GetFormStyleByName("AboutStyle");
        }

        public static bool Register()
        {
            return ControlFactory.Register(controlName, typeof(SimpleNotifyControl));
        }

        public FormStyle ControlStyle { get; private set; }

        public string PageCaption { get { return Localization.Text("Oznámení"); } }

        public string PageName { get { return controlName; } }

        public bool InitControl(JalmeTro.MobileForms.Common.Context context)
        {
            // Any context other than a MenuContext leaves the label empty. Localization.Text also
            // records an untranslated parameter so that it is written out to the translation file.
            textLabel.Text = context is MenuContext ? Localization.Text(((MenuContext)context).Parameter) : string.Empty;
            return true;
        }

        public void ClearControl()
        {
        }

        public void ButtonPressed(ControlButton button)
        {
            // Only Back and Next react; other buttons leave the screen as it is.
            if (button == ControlButton.Back || button == ControlButton.Next)
            {
                NavigationManager.PopControl();
            }
        }
    }
}
