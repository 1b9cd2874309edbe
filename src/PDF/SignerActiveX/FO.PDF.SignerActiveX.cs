using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FO.PDF.SignerActiveX
{
    [ProgId("FO.PDF.SignerActiveX.ClassMain")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComSourceInterfaces(typeof(ClassMain.ControlEvents))]
    [Guid("E58C84DE-23FF-49dd-A5C3-D483B7D87E09")]
    public partial class ClassMain : UserControl, AxClassMain
    {
        /// <summary>
        /// COM clients receive events through this IDispatch interface, so changing its Guid or
        /// DispId breaks hosts already bound to it.
        /// </summary>
        [Guid("AE3BE554-9888-434d-BDF1-0DD9534EFAD3"),
        InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
        public interface ControlEvents
        {
            /// <summary>
            /// The host dispatches OnClose by this ID, so it must stay fixed.
            /// </summary>
            [DispId(1610743809)]
            void OnClose(string redirectUrl);
        }

        public delegate void ControlEventHandler(string redirectUrl);

        /// <summary>
        /// Exposed to COM through ControlEvents, so its name and signature must match that
        /// interface.
        /// </summary>
        public event ControlEventHandler OnClose;

        [System.Security.SecurityTreatAsSafe]
        [ComVisible(true)]
        public void Display(
            String Base64Data,
            String OtherParamValue,
            String llx,
            String lly,
            String urx,
            String ury
            )
        {
            // The form is shown modeless, so Display returns before any signing happens.
            FormMain formMain = new FormMain(Base64Data, OtherParamValue, llx, lly, urx, ury);
            formMain.Show();
        }

        #region Bloque para dar de alta o baja el formulario COM los protoculos NET.
        /// <summary>
        /// Called during COM registration with the full class key. OpenSubKey returns null for a
        /// missing key, and the calls below then throw.
        /// </summary>
        [ComRegisterFunction()]
        public static void RegisterClass(string key)
        {
            // Strip off HKEY_CLASSES_ROOT\ from the passed key as I don't need it
            StringBuilder sb = new StringBuilder(key);
            sb.Replace(@"HKEY_CLASSES_ROOT\", "");

            // Open the CLSID\{guid} key for write access
            Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);

            // And create the 'Control' key - this allows it to show up in 
            // the ActiveX control container 
            Microsoft.Win32.RegistryKey ctrl = k.CreateSubKey("Control");
            ctrl.Close();

            // Next create the CodeBase entry - needed if not string named and GACced.
            Microsoft.Win32.RegistryKey inprocServer32 = k.OpenSubKey("InprocServer32", true);
            inprocServer32.SetValue("CodeBase", System.Reflection.Assembly.GetExecutingAssembly().CodeBase);

            inprocServer32.Close();

            System.Diagnostics.Process oProcess = new System.Diagnostics.Process();
            oProcess.EnableRaisingEvents = false;
            string sArguments;
            sArguments = " /C";

            System.Diagnostics.Process.Start("CMD.exe", sArguments);
            oProcess.Close();
            k.Close();
        }

        /// <summary>
        /// Reverses RegisterClass. Missing Control or CodeBase entries are tolerated, but a missing
        /// class or InprocServer32 key throws.
        /// </summary>
        [ComUnregisterFunction()]
        public static void UnregisterClass(string key)
        {
            StringBuilder sb = new StringBuilder(key);
            sb.Replace(@"HKEY_CLASSES_ROOT\", "");

            // Open HKCR\CLSID\{guid} for write access
            Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);

            // Delete the 'Control' key, but don't throw an exception if it does not exist
            k.DeleteSubKey("Control", false);

            // Next open up InprocServer32
            Microsoft.Win32.RegistryKey inprocServer32 = k.OpenSubKey("InprocServer32", true);

            // And delete the CodeBase value, again not throwing if missing
            inprocServer32.DeleteValue("CodeBase", false);
            inprocServer32.Close();

            // Finally close the key
            k.Close();

        }
        #endregion


    }
}
