/*
 * Creates a new data-layer object per call, returned as a shared interface; the business layer
 * reaches the data layer only through here.
 */
using FO.Utilities.Interfaces;

namespace FO.Data
{
    public class FactoryData
    {
        /* METODOS */

        public static IDigitalCertificate GetDigitalCertificateData()
        {
            return new DigitalCertificateData();
        }

        public static IPdfFile GetPdfFileData()
        {
            return new PdfFileData();
        }
    }
}
