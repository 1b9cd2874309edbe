// Does the host page's part, which Internet Explorer plays on Windows: creates the control and calls Display.
// Usage: mono Host.exe FILE.pdf [OtherParamValue llx lly urx ury]
using System;
using System.IO;
using System.Windows.Forms;
using FO.PDF.SignerActiveX;

namespace Host
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string[] values = new string[5];
            for (int i = 0; i < values.Length; i++)
                values[i] = args.Length > i + 1 ? args[i + 1] : string.Empty;

            new ClassMain().Display(Convert.ToBase64String(File.ReadAllBytes(args[0])), values[0], values[1], values[2], values[3], values[4]);
            Application.Run(Application.OpenForms[0]);
        }
    }
}
