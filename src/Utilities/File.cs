/*
 * Static helpers that turn Base64 text into bytes or into a file on disk, turn a memory stream's
 * bytes into Base64, and read the embedded stamp image as bytes; they share no state.
 */
using System;
using System.IO;

namespace FO.Utilities
{
    public static class File
    {
        public static void DecodeWithString(String base64String, out byte[] arrayOfBytes)
        {
            arrayOfBytes = Convert.FromBase64String(base64String);
        }

        /// <summary>
        /// The Base64 is decoded before the file is opened, so bad input throws FormatException and
        /// leaves any file at that path untouched; valid input replaces it.
        /// </summary>
        public static void DecodeWithString(String systemFilePath, String base64String)
        {
            System.IO.File.WriteAllBytes(systemFilePath, Convert.FromBase64String(base64String));
        }

        public static String EncodeStreamToString(MemoryStream stream)
        {
            // ToArray still reads a stream that has been closed.
            return Convert.ToBase64String(stream.ToArray());
        }

        public static byte[] EncodeStampImageByte()
        {
            // GetManifestResourceStream gives null when no resource has this name, and CopyTo
            // below then throws NullReferenceException.
            using (Stream stamp = typeof(File).Assembly.GetManifestResourceStream("FO.Utilities.Resources.Stamp.png"))
            using (MemoryStream stream = new MemoryStream())
            {
                stamp.CopyTo(stream);
                return stream.ToArray();
            }
        }
    }
}
