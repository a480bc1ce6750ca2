using System.Linq;
using System.Windows.Forms;

namespace JalmeTro.MobileForms.Controls
{
    /// <summary>
    /// Modal messages and questions, all shown as a MessageBoxMulti list of answers.
    /// </summary>
    public static class MessageBoxWrapper
    {
        public static void Show(string text)
        {
            ShowList(text, "OK", new string[] { "OK" });
        }

        public static bool ShowYesCancel(string text)
        {
            return ShowYesCancel(text, true, "Ano", "Ne");
        }

        /// <summary>
        /// True when the first answer (yes) is chosen.
        /// </summary>
        public static bool ShowYesCancel(string text, bool defaultYes, params string[] answers)
        {
            return ShowList(text, answers[defaultYes ? 0 : 1], answers) == 0;
        }

        /// <summary>
        /// The index of the chosen answer, or null when the box is closed without one.
        /// </summary>
        public static int? ShowList(string title, string defaultAnswer, string[] answers)
        {
            // the window and the control that have the keys now get them back when the box closes
            Form owner = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.ContainsFocus);
            Control focused = owner;
            while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null)
            {
                focused = ((ContainerControl)focused).ActiveControl;
            }
            using (MessageBoxMulti box = new MessageBoxMulti(title, defaultAnswer, answers))
            {
                box.ShowDialog();
                if (owner != null)
                {
                    owner.Activate();
                    focused.Focus();
                }
                return box.Result;
            }
        }
    }
}
