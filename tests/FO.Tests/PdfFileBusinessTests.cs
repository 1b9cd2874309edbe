/*
 * Signs a generated PDF through the business object from FactoryBusiness, using the test
 * certificate, fixed metadata and bottom-left placement. It reads the result back through
 * GetMetadata and through iTextSharp to check the signature, its hash algorithm and its rectangle.
 * A TextBox collects the progress and error log; its text is both checked and used as the
 * assertion message. Corners are passed as strings, and the cases below fix how blank, unparsable
 * and partial corners are turned into a rectangle.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using FO.Business;
using FO.Utilities.Entities;
using FO.Utilities.Interfaces;
using iTextSharp.text.pdf;
using Xunit;

namespace FO.Tests
{
    public class PdfFileBusinessTests
    {
        private static bool sign(string inputBase64, out string outputBase64, TextBox textBox, string llx, string lly, string urx, string ury)
        {
            MetaData metadata = new MetaData();
            metadata.Author = "Autora de prueba";
            metadata.Title = "Contrato";
            DigitalSign digitalSign = new DigitalSign("Soy el autor del documento.", "contacto@contoso.example", "Madrid", true);
            // Sign takes a Form, so a throwaway one is made and disposed as soon as Sign returns.
            using (Form form = new Form())
                return FactoryBusiness.GetPdfFileBusiness().Sign(inputBase64, out outputBase64, TestPdf.Signer(), digitalSign, metadata, textBox, PositionEnum.BottomLeft, form, llx, lly, urx, ury);
        }

        private static float[] signatureRectangle(string signedBase64, out PdfPkcs7 signature)
        {
            PdfReader reader = new PdfReader(Convert.FromBase64String(signedBase64));
            // Single throws unless the signed file holds exactly one signature.
            string name = reader.AcroFields.GetSignatureNames().Single();
            signature = reader.AcroFields.VerifySignature(name);
            float[] position = reader.AcroFields.GetFieldPositions(name);
            reader.Close();
            // GetFieldPositions gives five floats per widget (page, llx, lly, urx, ury), so
            // skipping one and taking four keeps the first widget's rectangle.
            return position.Skip(1).Take(4).ToArray();
        }

        [Fact]
        public void ListsTheTestCertificateByItsCommonName()
        {
            // Ties the certificate found in the store by common name to the one in Data/signer.pfx
            // by comparing serial numbers.
            X509Certificate2 pfx = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "signer.pfx"), "prueba");
            Assert.Equal(pfx.SerialNumber, TestPdf.Signer().SerialNumber);
        }

        [Fact]
        public void SignedPdfIsReportedSignedWithTheGivenMetadata()
        {
            TextBox textBox = new TextBox();
            string signed;
            // None of "a", "", null and "x" is a usable corner, so the rectangle expected below is
            // the full default: 450,50 to 600,100, a box 150 wide and 50 high.
            Assert.True(sign(TestPdf.MakeBase64(), out signed, textBox, "a", "", null, "x"), textBox.Text);
            Assert.Contains("Proceso de firmado finalizado satisfactoriamente.", textBox.Text);

            bool isSigned;
            MetaData metadata = FactoryBusiness.GetPdfFileBusiness().GetMetadata(TestPdf.WriteTemp(signed), out isSigned);
            Assert.True(isSigned);
            Assert.Equal("Autora de prueba", metadata.Author);
            Assert.Equal("Contrato", metadata.Title);

            PdfPkcs7 signature;
            Assert.Equal(new float[] { 450, 50, 600, 100 }, signatureRectangle(signed, out signature));
            // Verify checks the signed digest against the document bytes, so any change to the
            // file after signing makes this fail.
            Assert.True(signature.Verify());
            Assert.Equal("SHA256", signature.GetHashAlgorithm());
        }

        [Fact]
        public void UnsignedPdfIsReportedUnsigned()
        {
            bool isSigned;
            MetaData metadata = FactoryBusiness.GetPdfFileBusiness().GetMetadata(TestPdf.WriteTemp(TestPdf.MakeBase64()), out isSigned);
            Assert.False(isSigned);
            Assert.Equal("Documento de prueba", metadata.Title);
            // Also checks that the Title setter round-trips.
            metadata.Title = "Contrato";
            Assert.Equal("Contrato", metadata.Title);
        }

        /// <summary>
        /// With only llx 100 and ury 700 given, the box is 250 by 50 and hangs below ury (lly 650,
        /// urx 350). Adding lly 20 keeps both given edges and stretches urx to 600.
        /// </summary>
        [Theory]
        [InlineData("100", "", "", "700", new float[] { 100, 650, 350, 700 })]
        [InlineData("100", "20", "", "700", new float[] { 100, 20, 600, 700 })]
        public void RectangleFollowsTheRulesOfTheGivenCorners(string llx, string lly, string urx, string ury, float[] expected)
        {
            TextBox textBox = new TextBox();
            string signed;
            Assert.True(sign(TestPdf.MakeBase64(), out signed, textBox, llx, lly, urx, ury), textBox.Text);
            PdfPkcs7 signature;
            Assert.Equal(expected, signatureRectangle(signed, out signature));
        }

        [Fact]
        public void Base64ThatIsNoPdfFailsWithTheErrorInTheTextBox()
        {
            TextBox textBox = new TextBox();
            string signed;
            // Four bytes are valid Base64 but not a PDF. Sign must return false with an empty
            // output, and its log must end with "Leyendo archivo." followed by a non-blank error
            // line.
            Assert.False(sign(Convert.ToBase64String(new byte[] { 1, 2, 3, 4 }), out signed, textBox, "", "", "", ""));
            Assert.Equal(string.Empty, signed);
            string[] lines = textBox.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("Leyendo archivo.", lines[lines.Length - 2]);
            Assert.False(string.IsNullOrWhiteSpace(lines[lines.Length - 1]));
        }
    }
}
