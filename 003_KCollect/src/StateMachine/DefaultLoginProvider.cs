namespace KCollect.StateMachine
{
    using System.Security.Cryptography;

    public class DefaultLoginProvider : ILoginProvider
    {
        /// <summary>
        /// Plain ordinal-style comparison of the typed text against the stored password; a null
        /// equals only null.
        /// </summary>
        public bool ValidatePassword(string userText, string password)
        {
            return string.Compare(userText, password) == 0;
        }
    }
}
