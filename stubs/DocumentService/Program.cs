// Stand-in for the document web service that the control sends signed PDFs to (SOAP 1.1 operation
// Invoker, namespace http://tempuri.org/, path /Service.asmx), which cannot be had here. It serves the
// operation AddSignedFile: stores the decoded fileData under the folder given on the command line.
// Usage: mono DocumentService.exe FOLDER [PREFIX]   (PREFIX defaults to http://localhost:64719/)
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace DocumentService
{
    static class Program
    {
        const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        const string ServiceNamespace = "http://tempuri.org/";

        static void Main(string[] args)
        {
            string folder = args[0];
            Directory.CreateDirectory(folder);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 1 ? args[1] : "http://localhost:64719/");
            listener.Start();
            Console.WriteLine("Listening on " + string.Join(" ", listener.Prefixes));

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string request;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    request = reader.ReadToEnd();

                XmlDocument envelope = new XmlDocument();
                XmlNamespaceManager names = new XmlNamespaceManager(envelope.NameTable);
                names.AddNamespace("soap", SoapNamespace);
                names.AddNamespace("s", ServiceNamespace);
                XmlNode xmlData = null;
                try
                {
                    envelope.LoadXml(request);
                    xmlData = envelope.SelectSingleNode("/soap:Envelope/soap:Body/s:Invoker/s:xmlData", names);
                }
                catch (XmlException) { }

                if (xmlData == null)
                {
                    Respond(context, 400, "text/plain", "Expected a SOAP 1.1 call of Invoker.");
                    continue;
                }
                string result = Invoke(folder, xmlData.InnerText);
                Respond(context, 200, "text/xml; charset=utf-8",
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNamespace + "\"><soap:Body>"
                    + "<InvokerResponse xmlns=\"" + ServiceNamespace + "\"><InvokerResult>" + SecurityElement.Escape(result)
                    + "</InvokerResult></InvokerResponse></soap:Body></soap:Envelope>");
            }
        }

        // Carries out one operation and answers <operation><returnCode/>[<errorMessage/>]</operation>.
        static string Invoke(string folder, string xmlData)
        {
            try
            {
                XmlDocument operation = new XmlDocument();
                operation.LoadXml(xmlData);
                string name = operation.SelectSingleNode("/operation/name").InnerText;
                if (name != "AddSignedFile")
                    return Answer(1, "Operación desconocida: " + name + ".");

                XmlNode file = operation.SelectSingleNode("/operation/operationData/file");
                byte[] fileData;
                try
                {
                    fileData = Convert.FromBase64String(file["fileData"].InnerText);
                }
                catch (FormatException)
                {
                    return Answer(2, "El contenido del archivo no está en Base64.");
                }

                string fileName = file["id"].InnerText + "-" + Path.GetFileName(file["name"].InnerText);
                foreach (char invalid in Path.GetInvalidFileNameChars())
                    fileName = fileName.Replace(invalid, '_');
                File.WriteAllBytes(Path.Combine(folder, fileName), fileData);
                Console.WriteLine("Stored " + fileName);
                return Answer(0, null);
            }
            catch (Exception exception)
            {
                return Answer(3, "Solicitud no válida: " + exception.Message);
            }
        }

        static string Answer(int returnCode, string errorMessage)
        {
            return "<operation><returnCode>" + returnCode + "</returnCode>"
                + (errorMessage == null ? "" : "<errorMessage>" + SecurityElement.Escape(errorMessage) + "</errorMessage>")
                + "</operation>";
        }

        static void Respond(HttpListenerContext context, int status, string contentType, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
