// Stand-in for the Windows WMI service: System.Management's searcher reads its instances from
// a WMI repository file, a text file whose path is in the environment variable WMI_REPOSITORY.
// "[ClassName]" starts one instance of that class, each "Name=Value" line after it is one of its
// properties; blank lines and lines that start with ';' are skipped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string queryString;

        public ManagementObjectSearcher(string scope, string queryString)
        {
            this.queryString = queryString;
        }

        /// <summary>
        /// Takes only "SELECT * FROM ClassName"; returns that class's instances in file order.
        /// </summary>
        public List<ManagementObject> Get()
        {
            Match query = Regex.Match(queryString, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            if (!query.Success)
            {
                throw new ManagementException("Invalid query");
            }

            string[] lines;
            try
            {
                lines = File.ReadAllLines(Environment.GetEnvironmentVariable("WMI_REPOSITORY"));
            }
            catch (Exception err)
            {
                throw new ManagementException("WMI repository could not be read: " + err.Message);
            }

            List<ManagementObject> instances = new List<ManagementObject>();
            ManagementObject current = null;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                {
                    continue;
                }

                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = null;
                    if (string.Equals(line.Substring(1, line.Length - 2), query.Groups[1].Value, StringComparison.OrdinalIgnoreCase))
                    {
                        current = new ManagementObject();
                        instances.Add(current);
                    }
                }
                else if (current != null && line.Contains("="))
                {
                    int split = line.IndexOf('=');
                    current.Properties[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
                }
            }

            return instances;
        }
    }
}
