using System;
using System.Linq;
using System.Text;
using JalmeTro.MobileForms;
using System.IO;
using System.Security.Cryptography;
using JalmeTro.MobileForms.Managers;
using log4net;

namespace KCollect.StateMachine
{
    /// <summary>
    /// Defaultní třída pro obsluhu přihlašování.
    /// </summary>
    public class DefaultLoginProvider : ILoginProvider
    {
        /// <summary>
        /// Metoda pro ověření hesla uživatele.
        /// </summary>
        /// <param name="userText">Zadaný text uživatele.</param>
        /// <param name="password">Heslo v databázi.</param>
        /// <returns>Příznak, jestli se uživatel úspěšně přihlásil.</returns>
        public bool ValidatePassword(string userText, string password)
        {
            return String.Compare(userText, password) == 0;
        }
    }

    /// <summary>
    /// Třída pro obsluhu přihlášení pomocí algoritmu SHA1.
    /// </summary>
    public class SHA1LoginProvider : ILoginProvider
    {
        /// <summary>
        /// Metoda pro ověření hesla uživatele.
        /// </summary>
        /// <param name="userText">Zadaný text uživatele.</param>
        /// <param name="password">Heslo v databázi.</param>
        /// <returns>Příznak, jestli se uživatel úspěšně přihlásil.</returns>
        public bool ValidatePassword(string userText, string password)
        {
            byte[] encodedPassword = new UTF8Encoding().GetBytes(String.Concat(userText, JalmeTro.MobileLibrary.Configuration.Configuration.AppSettings["passwordSalt"]));
            byte[] hash = SHA1.Create().ComputeHash(encodedPassword);

            string encoded = Convert.ToBase64String(hash);

            return String.Compare(encoded, password) == 0;
        }
    }
}
