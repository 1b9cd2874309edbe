/*
 * Finds certificates in the current user's personal store by serial number and converts them from
 * .NET X509Certificate2 to the BouncyCastle type that iTextSharp signing expects. Both chain
 * methods return a one-element array holding just the given certificate, re-parsed from its raw
 * DER bytes, with no issuer certificates. The store is one shared static instance, opened
 * read-only before each lookup and closed after it.
 */
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.X509;
using X509Certificate = Org.BouncyCastle.X509.X509Certificate;

namespace FO.Data
{
    public static class DigitalCertificateManager
    {
        public static X509Certificate2 GetCertificateBySerialNumber(string serialNumber)
        {
            X509Certificate2 digitalCertificate = null;
            X509Certificate2Collection x509CertificateCollection = null;

            _userCertificateStore.Open(OpenFlags.ReadOnly);
            // With validOnly set to false, matches are returned even when they are expired or fail
            // chain validation.
            x509CertificateCollection = _userCertificateStore.Certificates.Find(X509FindType.FindBySerialNumber, serialNumber, false);
            // Takes the first match; when nothing matches the indexer throws, and the exception
            // reaches the caller.
            digitalCertificate = x509CertificateCollection[0];
            _userCertificateStore.Close();

            return digitalCertificate;
        }

        public static X509Certificate[] GetCertificateChainByCertificateSerialNumber(string serialNumber)
        {
            X509CertificateParser bouncyCertParser = new X509CertificateParser();
            X509Certificate2 digitalCertificate = DigitalCertificateManager.GetCertificateBySerialNumber(serialNumber);
            X509Certificate[] bouncyCertificateChain;

            bouncyCertificateChain = new X509Certificate[] { bouncyCertParser.ReadCertificate(digitalCertificate.RawData) };

            return bouncyCertificateChain;
        }

        public static X509Certificate[] GetCertificateChainByCertificate(X509Certificate2 certificate)
        {
            X509CertificateParser bouncyCertParser = new X509CertificateParser();
            X509Certificate[] bouncyCertificateChain;

            bouncyCertificateChain = new X509Certificate[] { bouncyCertParser.ReadCertificate(certificate.RawData) };

            return bouncyCertificateChain;
        }

        public static X509Store _userCertificateStore = new X509Store(StoreName.My, StoreLocation.CurrentUser);
    }
}
