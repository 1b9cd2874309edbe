/*
 * Reads PDF metadata and signs PDFs with a certificate from the current user's store in two
 * passes: iTextSharp first reserves a signature placeholder and exposes the bytes around it, then
 * SignMsg builds a detached CMS signature over those bytes with .NET, and the padded result is
 * written back into the placeholder. Sign takes and returns the document as base64 and reports
 * each stage to a debug TextBox through updateDebug. Code access permissions are asserted around
 * the store, file and key steps and reverted before the next assert.
 */
using System;
using System.IO;
using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Collections;
using System.Collections.Generic;
using System.util;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Pkcs;
using FO.Utilities.Interfaces;
using FO.Utilities.Entities;
using System.Windows.Forms;
using Org.BouncyCastle.X509;
using System.Security;
using System.Security.Permissions;
using X509Certificate = Org.BouncyCastle.X509.X509Certificate;

namespace FO.Data
{
    public class PdfFileData : IPdfFile
    {
        /// <summary>
        /// Opens the file only long enough to copy its Info entries and check for signatures;
        /// isSigned runs before Close because it reads the reader's AcroFields.
        /// </summary>
        MetaData IPdfFile.GetMetadata(string systemFilePath, out bool isSigned)
        {
            PdfReader reader = new PdfReader(systemFilePath);

            MetaData metadata = new MetaData();
            metadata.Info = new Hashtable((IDictionary)reader.Info);
            isSigned = this.isSigned(reader);

            reader.Close();

            return metadata;
        }

        /// <summary>
        /// Returns true with the signed PDF in base64 only when every step succeeds; any exception
        /// is written to textBoxDebug and yields false with an empty output string. llx, lly, urx,
        /// ury are the lower-left and upper-right corners of the visible box on page 1.
        /// </summary>
        bool IPdfFile.Sign(string inputBase64File, out string outputBase64File, DigitalCertificate digitalCertificate, DigitalSign digitalSign, MetaData metadata, TextBox textBoxDebug, PositionEnum positionEnum, Form formObject, string llx, string lly, string urx, string ury)
        {
            Boolean signed = false;
            String _outputBase64File = String.Empty;

            try
            {

                updateDebug(textBoxDebug, "Creando archivos temporales.");
                byte[] arrayOfBytes = null;
                FO.Utilities.File.DecodeWithString(inputBase64File, out arrayOfBytes);
                MemoryStream inputStream = new MemoryStream(arrayOfBytes, 0, arrayOfBytes.Length);
                MemoryStream outputStream = new MemoryStream();

                updateDebug(textBoxDebug, "Leyendo archivo.");
                PdfReader reader = new PdfReader(inputStream);
                updateDebug(textBoxDebug, "Archivo leído.");

                updateDebug(textBoxDebug, "Preparando firma.");
                // The last argument true selects append mode, so the original revision and any
                // earlier signatures are left untouched; '\0' keeps the input's PDF version.
                PdfStamper stamper = PdfStamper.CreateSignature(reader, outputStream, '\0', null, true);

                updateDebug(textBoxDebug, "Actualizando metadatos.");
                // The same entries go into both the Info dictionary and the XMP stream, so the two
                // stay in agreement.
                stamper.MoreInfo = toInfoDictionary(metadata.Info);
                stamper.XmpMetadata = this.getStreamedMetaData(metadata);

                PdfSignatureAppearance signatureAppearance = stamper.SignatureAppearance;
                signatureAppearance.SignatureGraphic = this.getEncodeStamp();


                // Without Visible no rectangle is set and the signature gets no on-page
                // appearance; a non-numeric coordinate makes float.Parse throw, which ends in the
                // catch.
                if (digitalSign.Visible)
                    signatureAppearance.SetVisibleSignature(new Rectangle(float.Parse(llx), float.Parse(lly), float.Parse(urx), float.Parse(ury)), 1, null);


                //Configuar la firma
                signatureAppearance.SignDate = System.DateTime.Now;

                // Every Assert is reverted before the next one, because a stack frame may hold
                // only one active assert at a time.
                new StorePermission(PermissionState.Unrestricted).Assert();
                updateDebug(textBoxDebug, "Obteniendo certificado desde el almacén de certificados.");
                X509Certificate2 digitalCertificateNet = DigitalCertificateManager.GetCertificateBySerialNumber(digitalCertificate.SerialNumber);
                X509Certificate[] chain = DigitalCertificateManager.GetCertificateChainByCertificate(digitalCertificateNet);
                CodeAccessPermission.RevertAssert();

                new FileIOPermission(PermissionState.Unrestricted).Assert();
                // Only the chain is given, with no private key, so iTextSharp does not sign here;
                // the signature bytes come from SignMsg and are inserted through Close.
                signatureAppearance.SetCrypto(null, chain, null, null);
                signatureAppearance.Reason = digitalSign.Reason;
                signatureAppearance.Location = digitalSign.Location;
                signatureAppearance.Contact = digitalSign.Contact;

                signatureAppearance.Acro6Layers = true;

                signatureAppearance.Render = PdfSignatureAppearance.SignatureRender.GraphicAndDescription;

                // This filter and subfilter declare a detached PKCS#7 signature, the form SignMsg
                // produces when detached is true.
                PdfSignature dic = new PdfSignature(PdfName.AdobePpkms, PdfName.AdbePkcs7Detached);
                dic.Date = new PdfDate(signatureAppearance.SignDate);

                dic.Name = digitalCertificate.Name;

                if (null != signatureAppearance.Reason)
                    dic.Reason = signatureAppearance.Reason;
                if (null != signatureAppearance.Location)
                    dic.Location = signatureAppearance.Location;

                signatureAppearance.CryptoDictionary = dic;

                // Bytes reserved for the encoded CMS signature; Contents is written in hex between
                // angle brackets, so 4000 * 2 + 2 = 8002 characters are excluded.
                int contentEstimated = 4000;
                NullValueDictionary<PdfName, int> exc = new NullValueDictionary<PdfName, int>();
                exc[PdfName.Contents] = contentEstimated * 2 + 2;
                // PreClose writes the document with the placeholder and fixes the byte ranges;
                // after it, RangeStream yields every byte except the placeholder.
                signatureAppearance.PreClose(exc);
                CodeAccessPermission.RevertAssert();

                new KeyContainerPermission(PermissionState.Unrestricted).Assert();
                MemoryStream content = new MemoryStream();

                System.IO.Stream data = signatureAppearance.RangeStream;
                int read = 0;
                byte[] buff = new byte[8192];
                // Copies the ranged bytes in 8192-byte chunks; these bytes are exactly what the
                // signature covers.
                while ((read = data.Read(buff, 0, buff.Length)) > 0)
                {
                    content.Write(buff, 0, read);
                }
                CodeAccessPermission.RevertAssert();
                new SecurityPermission(PermissionState.Unrestricted).Assert();
                // Detached is true, so the CMS blob carries the signature over the ranged bytes
                // but not the bytes themselves.
                byte[] signature = SignMsg(content.ToArray(), digitalCertificateNet, true);
                formObject.Focus();
                formObject.FindForm().Focus();
                CodeAccessPermission.RevertAssert();
                updateDebug(textBoxDebug, "Firmando documento");
                new FileIOPermission(PermissionState.Unrestricted).Assert();
                // Zero-filled buffer of exactly the reserved size: a shorter signature is padded
                // with zeros, while one over 4000 bytes makes Array.Copy throw and Sign returns
                // false.
                byte[] paddedSig = new byte[contentEstimated];

                PdfDictionary dic2 = new PdfDictionary();

                System.Array.Copy(signature, 0, paddedSig, 0, signature.Length);

                dic2.Put(PdfName.Contents, new PdfString(paddedSig).SetHexWriting(true));

                updateDebug(textBoxDebug, "Guardando documento.");
                // Writes the hex Contents into the placeholder reserved by PreClose and finishes
                // the output stream.
                signatureAppearance.Close(dic2);
                updateDebug(textBoxDebug, String.Empty);
                updateDebug(textBoxDebug, "Proceso de firmado finalizado satisfactoriamente.");

                reader.Close();
                inputStream.Flush();
                inputStream.Close();

                _outputBase64File = FO.Utilities.File.EncodeStreamToString(outputStream);

                outputStream.Close();
                inputStream.Dispose();
                outputStream.Dispose();
                signed = true;

                CodeAccessPermission.RevertAssert();
            }
            catch (Exception ex)
            {
                updateDebug(textBoxDebug, ex.Message);
            }

            // Set after the try so the out parameter is assigned on success and on failure alike.
            outputBase64File = _outputBase64File;

            return signed;
        }

        /// <summary>
        /// Stamp image used as the graphic half of the GraphicAndDescription rendering.
        /// </summary>
        private iTextSharp.text.Image getEncodeStamp()
        {
            return iTextSharp.text.Image.GetInstance(FO.Utilities.File.EncodeStampImageByte());
        }

        /// <summary>
        /// True when the form fields hold at least one signature name.
        /// </summary>
        private Boolean isSigned(PdfReader reader)
        {
            Boolean signed = false;
            AcroFields fields = reader.AcroFields;
            IList<string> names = fields.GetSignatureNames();

            if (names.Count > 0)
                signed = true;

            return signed;
        }

        /// <summary>
        /// Builds CMS/PKCS#7 SignedData over msg with the certificate's private key; EndCertOnly
        /// embeds only the signer certificate, not its issuers.
        /// </summary>
        static byte[] SignMsg(byte[] msg, X509Certificate2 signerCert, bool detached)
        {
            // Place message in a ContentInfo object.
            // This is required to build a SignedCms object.
            ContentInfo contentInfo = new ContentInfo(msg);

            // Instantiate SignedCms object with the ContentInfo above.
            // Has default SubjectIdentifierType IssuerAndSerialNumber.
            SignedCms signedCms = new SignedCms(contentInfo, detached);

            // Formulate a CmsSigner object for the signer.
            CmsSigner cmsSigner = new CmsSigner(signerCert);
            cmsSigner.IncludeOption = X509IncludeOption.EndCertOnly;
            cmsSigner.DigestAlgorithm = new Oid("2.16.840.1.101.3.4.2.1"); // SHA-256

            // Sign the CMS/PKCS #7 message. The second argument is
            // needed to ask for the pin.
            new KeyContainerPermission(PermissionState.Unrestricted).Assert();    
            signedCms.ComputeSignature(cmsSigner, false);
            CodeAccessPermission.RevertAssert();
            // Encode the CMS/PKCS #7 message.
            return signedCms.Encode();
        }

        #region "Metodos Privados"

        /// <summary>
        /// Pumps the message loop before and after appending, so the TextBox repaints while the
        /// long Sign call blocks its thread.
        /// </summary>
        private void updateDebug(TextBox textBoxDebug, String message)
        {
            System.Windows.Forms.Application.DoEvents();
            textBoxDebug.AppendText(message + Environment.NewLine);
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// XmpWriter serializes the same entries as the Info dictionary; Close finishes the XMP
        /// packet before the bytes are taken.
        /// </summary>
        private byte[] getStreamedMetaData(MetaData metadata)
        {
            MemoryStream xmpStream = new MemoryStream();
            iTextSharp.text.xml.xmp.XmpWriter xmp = new iTextSharp.text.xml.xmp.XmpWriter(xmpStream, toInfoDictionary(metadata.Info));
            xmp.Close();

            return xmpStream.ToArray();
        }

        /// <summary>
        /// Casts every key and value to String, so a non-string entry throws InvalidCastException.
        /// </summary>
        private INullValueDictionary<String, String> toInfoDictionary(Hashtable info)
        {
            NullValueDictionary<String, String> infoDictionary = new NullValueDictionary<String, String>();
            foreach (DictionaryEntry entry in info)
                infoDictionary[(String)entry.Key] = (String)entry.Value;

            return infoDictionary;
        }

        private Boolean isNumeric(String stringValue)
        {
            long result = 0;
            Boolean isaNumber = long.TryParse(stringValue, out result);

            return isaNumber;
        }

        #endregion
    }
}
