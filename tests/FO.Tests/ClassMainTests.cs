/*
 * Checks that ClassMain.RegisterClass adds a Control subkey and an InprocServer32 CodeBase value
 * under the given CLSID key, and that UnregisterClass removes Control again, leaving the key
 * behind.
 */
using FO.PDF.SignerActiveX;
using Microsoft.Win32;
using Xunit;

namespace FO.Tests
{
    public class ClassMainTests
    {
        [Fact]
        public void RegistersAndUnregistersTheControl()
        {
            const string clsid = @"CLSID\{E58C84DE-23FF-49dd-A5C3-D483B7D87E09}";
            // regasm's part: the class key and its InprocServer32 subkey.
            Registry.ClassesRoot.CreateSubKey(clsid + @"\InprocServer32").Close();
            try
            {
                ClassMain.RegisterClass(@"HKEY_CLASSES_ROOT\" + clsid);
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(clsid))
                {
                    Assert.NotNull(key.OpenSubKey("Control"));
                    // The CodeBase written must be the control assembly's own CodeBase.
                    Assert.Equal(typeof(ClassMain).Assembly.CodeBase, key.OpenSubKey("InprocServer32").GetValue("CodeBase"));
                }

                ClassMain.UnregisterClass(@"HKEY_CLASSES_ROOT\" + clsid);
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(clsid))
                    Assert.Null(key.OpenSubKey("Control"));
            }
            finally
            {
                // Passing false makes the delete silent when the key is already gone, so cleanup
                // cannot hide the failure that got here.
                Registry.ClassesRoot.DeleteSubKeyTree(clsid, false);
            }
        }
    }
}
