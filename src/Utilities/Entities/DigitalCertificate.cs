/*
 * Holds a certificate either as a serial number with a display name or as a file path; Stored
 * tells the two apart by whether a path is set. The Name setter reduces a subject string to its
 * common name, while the other properties store values unchanged.
 */
using System;

namespace FO.Utilities.Entities
{
    public class DigitalCertificate
    {

        #region Attributes

        private String _name;

        private String _serialNumber;

        private String _systemFilePath;

        #endregion
        public DigitalCertificate(string serialNumber, string name)
        {
            this.SerialNumber = serialNumber;
            this.Name = name;
        }

        public DigitalCertificate(string systemFilePath)
        {
            this.SystemFilePath = systemFilePath;
        }

        #region Properties
        /// <summary>
        /// For "CN=Test User, O=Example" the text after the first "CN=" is "Test User, O=Example",
        /// cut at the first comma to "Test User"; a value without "CN=" is kept whole, and null
        /// throws in Contains.
        /// </summary>
        public String Name
        {
            get { 
                return _name; 
            }
            set { 

                if (value.Contains("CN=")){
                    int target = value.IndexOf("CN=") + 3; //3 es la longitud de la palabra CN=
                    string nameCertificate = value.Substring(target);
                    int subtarget = nameCertificate.IndexOf(",");
                    if (subtarget != -1)
                            nameCertificate = nameCertificate.Substring(0, subtarget);

                    _name = nameCertificate;
                }
                else
                {
                    _name = value;
                }
            }
        }

        public String SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        public String SystemFilePath
        {
            get { return _systemFilePath; }
            set { _systemFilePath = value; }
        }

        public Boolean Stored
        {
            get
            {
                if (!String.IsNullOrEmpty(this.SystemFilePath))
                    return true;
                else
                    return false;
            }
        }
        #endregion

    }
}
