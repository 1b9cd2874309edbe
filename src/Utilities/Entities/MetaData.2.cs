using System.Collections.Generic;

namespace FO.Utilities.Entities
{
    public class MetaData
    {
        private IDictionary<string, string> _info = new Dictionary<string, string>();
        
        public IDictionary<string, string> Info
        {
            get { return _info; }
            set { _info = value; }
        }
    }
}
