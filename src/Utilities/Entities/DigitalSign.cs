namespace FO.Utilities.Entities
{
    public partial class DigitalSign
    {
        /// <summary>
        /// Holds the signature's reason, contact, location and visibility.
        /// </summary>
        private string _Reason;
        private string _Contact;
        private string _Location;
        private bool _Visible;

        /// <summary>
        /// Values are stored exactly as given, with no checks; null or empty strings are kept. In
        /// the form, reason comes from editable combo text and visibility from a hidden checkbox
        /// that starts checked.
        /// </summary>
        public DigitalSign(string reason, string contact, string location, bool visible)
        {
            Contact = contact;
            Reason = reason;
            Location = location;
            Visible = visible;
        }

        #region "Propiedades"
        
        #region "Reason"
        /// <summary>
        /// Gets or Sets Reason of signature
        /// </summary>
        public string Reason
        {
            get
            {
                return _Reason;
            }
            set
            {
                _Reason = value;
            }
        }
        #endregion

        #region "Contact"
        /// <summary>
        /// Gets or Sets Contact of signature
        /// </summary>
        public string Contact
        {
            get
            {
                return _Contact;
            }
            set
            {
                _Contact = value;
            }
        }
        #endregion

        #region "Location"
        /// <summary>
        /// Gets or Sets Location of signature
        /// </summary>
        public string Location
        {
            get
            {
                return _Location;
            }
            set
            {
                _Location = value;
            }
        }
        #endregion

        #region "Visible"
        /// <summary>
        /// Gets or Sets if signature is visible or not
        /// </summary>
        public bool Visible
        {
            get
            {
                return _Visible;
            }
            set
            {
                _Visible = value;
            }
        }
        #endregion
        
        #endregion
    }
}
