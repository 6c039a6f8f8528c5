// Stand-in for Windows' WMI (System.Management), compiled into the program in place of the real
// reference when it is not built on Windows. It holds only the members that F_LicCode calls, and
// answers only Win32_ComputerSystemProduct, whose UUID is this machine's id from /etc/machine-id.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    /// <summary>
    /// A WQL select query, kept as its text.
    /// </summary>
    public class SelectQuery
    {
        public SelectQuery(string p_queryString)
        {
            QueryString = p_queryString;
        }

        public string QueryString { get; private set; }
    }

    /// <summary>
    /// Runs a SelectQuery against this machine.
    /// </summary>
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly SelectQuery m_query;

        public ManagementObjectSearcher(SelectQuery p_query)
        {
            m_query = p_query;
        }

        /// <summary>
        /// One object for Win32_ComputerSystemProduct, none for any other class. A missing or
        /// unreadable machine id throws, as a WMI failure does.
        /// </summary>
        public IEnumerable<ManagementObject> Get()
        {
            List<ManagementObject> v_objects = new List<ManagementObject>();
            if (m_query.QueryString.IndexOf("Win32_ComputerSystemProduct", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                // WMI gives the UUID as 8-4-4-4-12 upper-case hex digits.
                string v_id = new Guid(File.ReadAllText("/etc/machine-id").Trim()).ToString().ToUpperInvariant();
                v_objects.Add(new ManagementObject(new Dictionary<string, object> { { "UUID", v_id } }));
            }
            return v_objects;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// One WMI instance: its properties by name.
    /// </summary>
    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> m_properties;

        internal ManagementObject(Dictionary<string, object> p_properties)
        {
            m_properties = p_properties;
        }

        public object this[string p_propertyName]
        {
            get { return m_properties[p_propertyName]; }
        }

        public void Dispose()
        {
        }
    }
}
