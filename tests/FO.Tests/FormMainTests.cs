/*
 * Drives FormMain end to end. It opens the form on a generated PDF with the id DOC-7, finds the
 * certificate, reason, contact and location controls by name and fills them, then clicks the sign
 * button and returns the DebugBox text as the outcome. One test runs the DocumentService process
 * against a fresh temp folder and checks that the stored file is signed. The other runs with no
 * service and expects the connection error.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using FO.Business;
using FO.PDF.SignerActiveX;
using Xunit;

namespace FO.Tests
{
    public class FormMainTests
    {
        private static string signAndSend()
        {
            using (FormMain form = new FormMain(TestPdf.MakeBase64(), "DOC-7", "", "", "", ""))
            {
                form.Show();
                // Lets the shown form handle the messages queued by Show before its controls are
                // found and changed.
                Application.DoEvents();
                ComboBox certificates = (ComboBox)form.Controls.Find("comboBoxCertificates", true)[0];
                // Selects by serial number, which assumes the list's values are serial numbers.
                certificates.SelectedValue = TestPdf.Signer().SerialNumber;
                form.Controls.Find("comboBoxReason", true)[0].Text = "Aprobación de documento.";
                form.Controls.Find("Contacttext", true)[0].Text = "contacto@contoso.example";
                form.Controls.Find("Locationtext", true)[0].Text = "Madrid";
                ((Button)form.Controls.Find("buttonSigner", true)[0]).PerformClick();
                // The log is read as soon as the click returns, so the test relies on signing and
                // sending finishing inside the click.
                return form.Controls.Find("DebugBox", true)[0].Text;
            }
        }

        [Fact]
        public void SignsAndSendsThePdfToTheService()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string service = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DocumentService.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + service + "\" \"" + folder + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process process = Process.Start(start))
            {
                try
                {
                    // The service prints this line only after its listener has started, so waiting
                    // for it keeps the form from calling before the port is open.
                    Assert.StartsWith("Listening", process.StandardOutput.ReadLine());
                    string result = signAndSend();
                    Assert.Contains("El archivo se ha enviado satisfactoriamente al servidor de Contoso.", result);
                    Assert.Contains("TODAS LAS TAREAS COMPLETAS SATISFACTORIAMENTE", result);
                }
                finally
                {
                    // The service loops forever, so it is killed even when an assertion fails.
                    process.Kill();
                }
            }
            bool isSigned;
            // The service stores files as id, dash, file name, so this path expects the form to
            // send id DOC-7 with the name archivo.pdf.
            FactoryBusiness.GetPdfFileBusiness().GetMetadata(Path.Combine(folder, "DOC-7-archivo.pdf"), out isSigned);
            Assert.True(isSigned);
        }

        [Fact]
        public void SaysItCannotConnectWhenNoServiceListens()
        {
            // Passes only while nothing listens where the form connects; tests run one at a time
            // and the other test kills its service.
            Assert.Contains("No se puede conectar al Servicio Web, intentelo mas tarde.", signAndSend());
        }
    }
}
