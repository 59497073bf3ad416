// Stand-in for the Windows WMI service: one instance read from the WMI repository file.
using System;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObject
    {
        internal readonly Dictionary<string, string> Properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            get { return GetPropertyValue(propertyName); }
        }

        /// <summary>
        /// Throws ManagementException for a property the instance does not hold, as WMI's "Not found" does.
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            string value;
            if (!Properties.TryGetValue(propertyName, out value))
            {
                throw new ManagementException("Not found");
            }

            return value;
        }
    }
}
