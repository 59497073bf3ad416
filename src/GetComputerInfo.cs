/*
 * Static helpers that query WMI in the root\CIMV2 namespace and format the results as
 * newline-separated label and value text for display. Each method runs its own searcher.
 * GetOSName, GetUserInfo and GetWinSAT return from the first object the query yields. GetSysInfo
 * first stores memory, system type and CPU values in the class's static fields, then joins them
 * into one string. On a ManagementException every method shows a message box and returns fixed
 * fallback text. Other exceptions are not caught here and reach the caller.
 */
using System;
using System.Management;
using System.Windows.Forms;

namespace Context_Menu_Editor
{
	public class GetComputerInfo
	{

		/// <summary>
		/// Written by GetSysInfo on each call and read back when it builds its return string, so
		/// values from an earlier call stay until overwritten.
		/// </summary>
		private static string cpuName;
		private static Int32 totalMemory;
		private static string computerMem;
		private static string systemType;
		private static string cpuClock;

        public static string GetOSName()
        {
            try
            {
                ManagementObjectSearcher query = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_OperatingSystem");

                foreach (ManagementObject queryObj in query.Get())
                {
                    string name = queryObj.GetPropertyValue("Caption").ToString();
                    // Joins the major and minor service pack numbers with a dot, e.g. 1 and 0 give
                    // "1.0".
                    string sp = queryObj.GetPropertyValue("ServicePackMajorVersion").ToString() + "." + queryObj.GetPropertyValue("ServicePackMinorVersion").ToString();
                    string build = queryObj.GetPropertyValue("BuildNumber").ToString();
                    string systemdir = queryObj.GetPropertyValue("SystemDirectory").ToString();
                    string installdate = queryObj.GetPropertyValue("InstallDate").ToString();
                    // InstallDate comes back as a CIM datetime string, which
                    // ManagementDateTimeConverter parses into a local DateTime before it is
                    // formatted as a long date.
                    DateTime dt = ManagementDateTimeConverter.ToDateTime(installdate);
                    string newDateStr = dt.ToLongDateString();
                    string version = queryObj.GetPropertyValue("Version").ToString();
                    
                    // Returning inside the loop means only the first operating system object is
                    // used.
                    return "Operating System: " + name + "\n" + "Version: " + version + "   " + "Service Pack: " + sp + "\n" + "System Directory: " + systemdir + "\n" + "Install Date: " + newDateStr;


                }
            }
            catch (ManagementException err)
            {
                MessageBox.Show("Error retrieving the System Information" + err.Message);
            }
            
            // Reached either when the query yields no objects or after the error message has been
            // shown.
            return "Operating System Info could not be loaded";

        }
        
        public static string GetSysInfo()
        {
            
            try
            {
                
                ManagementObjectSearcher mos = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_ComputerSystem");
                ManagementObjectSearcher cpu = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Processor");

                // Each row overwrites the shared fields, so with several rows the last one's
                // values are kept.
                foreach (ManagementObject queryObj in mos.Get())
                {
                    double physicalMemory = double.Parse(queryObj.GetPropertyValue("TotalPhysicalMemory").ToString());
                    // TotalPhysicalMemory is in bytes, and dividing twice by 1024 gives megabytes,
                    // e.g. 8589934592 becomes 8192. Convert.ToInt32 rounds any fraction to the
                    // nearest whole number.
                    totalMemory = Convert.ToInt32((physicalMemory / 1024) / 1024);
                    computerMem = totalMemory.ToString() + " MB";

    
                    // Only the exact text "x64-based PC" counts as 64-bit, and any other
                    // SystemType value takes the else branch.
                    if (queryObj.GetPropertyValue("SystemType").ToString() == "x64-based PC")
                    {
                        systemType = "64-bit PC";
                    }
                    else
                    {
                        systemType = "32-bit PC";
                    }
                }

                

                // retrive some CPU information
                foreach (ManagementObject queryObj in cpu.Get())
                {
                    // With more than one processor row, the name and clock of the last row are the
                    // ones reported.
                    cpuName = queryObj.GetPropertyValue("Name").ToString();

                    // CurrentClockSpeed is in MHz, so dividing by 1000 gives GHz, e.g. 3600
                    // becomes 3.6.
                    Decimal cpuspeed = Convert.ToDecimal(queryObj.GetPropertyValue("CurrentClockSpeed")) / 1000;
                    cpuClock = cpuspeed.ToString() + " Ghz";

                }

                return "Processor: " + cpuName + "\n" + "Processor Clock Speed: " + cpuClock + "\n" + "Total RAM: " + computerMem + "\n" + "System Type: " + systemType;
            }
                
            catch (ManagementException err)
            {
                MessageBox.Show("An error occurred while querying for WMI data: " + err.Message);
                return "System info could not be loaded!";
            }


        }

        public static string GetUserInfo()
        {
            try
            {
                ManagementObjectSearcher query = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_OperatingSystem");

                foreach (ManagementObject queryObj in query.Get())
                {
                    var regUser = queryObj.GetPropertyValue("RegisteredUser").ToString();
                    var regOrg = queryObj.GetPropertyValue("Organization").ToString();

                    return "Registered Owner: " + regUser + "\n" + "Organization: " + regOrg;
                    
                }
            }

            catch (ManagementException err)
            {
                MessageBox.Show("An error occurred while querying for WMI data: " + err.Message);
            }

            return "There was an error while retrieving user info!";
        }

        public static string GetWinSAT()
        {
            try
            {
                ManagementObjectSearcher query = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_WinSAT");

                foreach (ManagementObject queryObj in query.Get())
                {
                    // Returns the WinSPRLevel score of the first WinSAT object as text.
                    return queryObj["WinSPRLevel"].ToString();
                }
            }

            catch (ManagementException err)
            {
                MessageBox.Show("An error occurred while querying for WMI data: " + err.Message);

            }

            // Fallback when no WinSAT object exists or the query failed.
            return "??";
        }

    }
    
}
