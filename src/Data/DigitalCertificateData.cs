/*
 * Lists the certificates in the store held by DigitalCertificateManager, pairing each serial
 * number with a display name built from the subject name and the friendly name.
 */
using System.Collections.Generic;
using FO.Utilities.Interfaces;
using System.Security.Cryptography.X509Certificates;
using FO.Utilities.Entities;

namespace FO.Data
{
    public class DigitalCertificateData : IDigitalCertificate, IFluentInterface
    {
        #region IDigitalCertificate Members
        List<DigitalCertificate> IDigitalCertificate.GetAllDigitalCertificates()
        {
            // Stays null until the first certificate is found, so an empty store returns null
            // rather than an empty list.
            List<DigitalCertificate> certificates = null;
            DigitalCertificateManager._userCertificateStore.Open(OpenFlags.ReadOnly);
            foreach (X509Certificate2 certificate in DigitalCertificateManager._userCertificateStore.Certificates)
            {
                if (certificates == null)
                    certificates = new List<DigitalCertificate>();
                certificates.Add(new DigitalCertificate(certificate.SerialNumber, certificate.SubjectName.Name + " - " + certificate.FriendlyName));
            }
            DigitalCertificateManager._userCertificateStore.Close();
            return certificates;
        }
        #endregion
    }
}
