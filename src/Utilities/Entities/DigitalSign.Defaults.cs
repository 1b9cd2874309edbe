/*
 * Defaults Reason, Location and Contact to empty strings rather than null, and makes the signature
 * invisible.
 */
using System;

namespace FO.Utilities.Entities
{
    public partial class DigitalSign
    {
        public DigitalSign()
        {
            this.Reason = String.Empty;
            this.Location = String.Empty;
            this.Contact = String.Empty;
            this.Visible = false;
        }
    }
}
