/*
 * Keeps PDF document metadata as string entries in one Hashtable under fixed keys, with typed
 * properties that read and write those same entries. Assigning Info replaces every value the
 * properties see at once.
 */
using System.Collections;

namespace FO.Utilities.Entities
{
    public class MetaData
    {
        /// <summary>
        /// A key that was never set reads back as null through the properties, because a Hashtable
        /// returns null for a missing key.
        /// </summary>
        private System.Collections.Hashtable info = new System.Collections.Hashtable();

        public System.Collections.Hashtable Info
        {
            get { return info; }
            set { info = value; }
        }

        public string Author
        {
            get
            {
                // The cast throws InvalidCastException if a non-string value was stored under this
                // key through Info.
                return (string)Info["Author"];
            }
            set
            {
                // Assigning null stores a null value under the key rather than removing the entry.
                Info["Author"] = value;
            }
        }

        public string Title
        {
            get
            {
                return (string)Info["Title"];
            }
            set
            {
                Info["Title"] = value;
            }
        }

        public string Subject
        {
            get
            {

                return (string)Info["Subject"];
            }
            set
            {
                Info["Subject"] = value;
            }
        }

        public string Keywords
        {
            get
            {
                return (string)Info["Keywords"];
            }
            set
            {
                Info["Keywords"] = value;
            }
        }

        public string Creator
        {
            get
            {
                return (string)Info["Creator"];
            }
            set
            {
                Info["Creator"] = value;
            }
        }

        public string Producer
        {
            get
            {
                return (string)Info["Producer"];
            }
            set
            {
                Info["Producer"] = value;
            }
        }
    }
}
