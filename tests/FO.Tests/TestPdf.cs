using System;
using System.IO;
using System.Linq;
using FO.Business;
using FO.Utilities.Entities;
using iTextSharp.text;
using iTextSharp.text.pdf;

// Windows Forms under Mono wants one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace FO.Tests
{
    // What the tests share: a PDF made here and the test certificate that .ci/run puts into the store.
    static class TestPdf
    {
        public const string SignerName = "Firmante de Prueba";

        public static string MakeBase64()
        {
            MemoryStream stream = new MemoryStream();
            Document document = new Document(PageSize.A4);
            PdfWriter.GetInstance(document, stream);
            document.AddTitle("Documento de prueba");
            document.Open();
            document.Add(new Paragraph("Documento de prueba"));
            document.Close();
            return Convert.ToBase64String(stream.ToArray());
        }

        public static DigitalCertificate Signer()
        {
            return FactoryBusiness.GetDigitalCertificateBusiness().GetAllDigitalCertificates()
                .Single(certificate => certificate.Name == SignerName);
        }

        public static string WriteTemp(string base64)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            FO.Utilities.File.DecodeWithString(path, base64);
            return path;
        }
    }
}
