// Stand-in for the Windows WMI service: the error its queries raise.
using System;

namespace System.Management
{
    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}
