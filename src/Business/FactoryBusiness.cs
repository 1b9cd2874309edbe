/*
 * Creates a new business-layer object per call and returns it as a shared interface, so callers
 * never depend on concrete classes.
 */
using FO.Utilities.Interfaces;

namespace FO.Business
{
    public static class FactoryBusiness
    {
        /* Metodos */
        public static IDigitalCertificate GetDigitalCertificateBusiness()
        {
            return new DigitalCertificateBusiness();
        }

        public static IPdfFile GetPdfFileBusiness()
        {
            return new PdfFileBusiness();
        }
    }
}
