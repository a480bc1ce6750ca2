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
            using (MessageBoxMulti box = new MessageBoxMulti(title, defaultAnswer, answers))
            {
                box.ShowDialog();
                return box.Result;
            }
        }
    }
}
