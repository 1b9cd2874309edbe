using System;

namespace FO.Utilities.Entities
{
    public class DigitalSign
    {
        #region Attributes

        private String _reason;

        private String _location;

        private String _contact;

        private Boolean _visible;

        #endregion

        public DigitalSign()
        {
            this.Reason = String.Empty;
            this.Location = String.Empty;
            this.Contact = String.Empty;
            this.Visible = false;
        }

        #region Properties

        public String Reason
        {
            get { return _reason; }
            set { _reason = value; }
        }

        public String Location
        {
            get { return _location; }
            set { _location = value; }
        }

        public String Contact
        {
            get { return _contact; }
            set { _contact = value; }
        }

        public Boolean Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        #endregion
    }
}
