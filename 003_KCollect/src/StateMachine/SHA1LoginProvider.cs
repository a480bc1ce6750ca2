using System.Security.Cryptography;
using System.Text;

namespace KCollect.StateMachine
{
    public class SHA1LoginProvider : ILoginProvider
    {
        public bool ValidatePassword(string userText, string password)
        {
            SHA1 sha1 = new SHA1CryptoServiceProvider();
            byte[] passwordBytes = sha1.ComputeHash(Encoding.Unicode.GetBytes(userText));
            StringBuilder sb = new StringBuilder();
            foreach (var passwordByte in passwordBytes)
            {
                sb.AppendFormat("{0:X2}", passwordByte);
            }
            return string.Compare(sb.ToString(), password) == 0;
        }
    }
}
