/*
 * Certificate policy that accepts a server certificate only when the reported problem code is zero
 * and rejects it otherwise.
 */
using System.Net;

namespace KCollect_FlexiBee.Communication
{
    public class TrustAllCertificatePolicy : ICertificatePolicy
    {
        public bool CheckValidationResult(
            ServicePoint sp,
            System.Security.Cryptography.X509Certificates.X509Certificate cert,
            WebRequest req,
            int problem)
        {
            return problem == 0;
        }
    }
}
