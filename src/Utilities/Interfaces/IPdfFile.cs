/*
 * Contract for reading a PDF file's metadata and signature status, and for signing a base64 PDF
 * with a certificate while logging progress to a TextBox.
 */
using System;
using System.Windows.Forms;
using FO.Utilities.Entities;
using Org.BouncyCastle.X509.Store;

namespace FO.Utilities.Interfaces
{
    public interface IPdfFile : IFluentInterface
    {

        MetaData GetMetadata(String systemFilePath, out Boolean isSigned);

        Boolean Sign(String inputBase64File, out String outputBase64File, DigitalCertificate digitalCertificate, DigitalSign digitalSign, MetaData metadata, TextBox textBoxDebug, PositionEnum positionEnum, Form formObject, String llx, String lly, String urx, String ury);
    }
}
