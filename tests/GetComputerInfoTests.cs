/*
 * Checks GetComputerInfo's strings by pointing WMI_REPOSITORY at a small repository file written
 * for each test, then comparing the whole returned text.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Context_Menu_Editor.Tests
{
    public class GetComputerInfoTests
    {
        /// <summary>
        /// Every call overwrites the same temp file and sets a process-wide variable, so tests that
        /// ran in parallel would overwrite each other's repository; that is why parallelization is
        /// disabled for the assembly.
        /// </summary>
        internal static void UseRepository(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), "cme-test-repository.ini");
            File.WriteAllText(path, text);
            Environment.SetEnvironmentVariable("WMI_REPOSITORY", path);
        }

        [Fact]
        public void GetOSNameAndGetUserInfoReadTheOperatingSystem()
        {
            UseRepository("[Win32_OperatingSystem]\nCaption=Windows 7\nVersion=6.1\nServicePackMajorVersion=1\nServicePackMinorVersion=0\nBuildNumber=7601\nSystemDirectory=C:\\Windows\nInstallDate=20200115003000.000000+060\nRegisteredUser=Ann\nOrganization=Acme\n");
            // The +060 suffix is minutes ahead of UTC, so 00:30 on 15 January becomes 23:30 UTC on
            // the 14th before conversion to local time.
            string installDate = new DateTime(2020, 1, 14, 23, 30, 0, DateTimeKind.Utc).ToLocalTime().ToLongDateString();

            Assert.Equal("Operating System: Windows 7\nVersion: 6.1   Service Pack: 1.0\nSystem Directory: C:\\Windows\nInstall Date: " + installDate, GetComputerInfo.GetOSName());
            Assert.Equal("Registered Owner: Ann\nOrganization: Acme", GetComputerInfo.GetUserInfo());
        }

        [Theory]
        [InlineData("x64-based PC", "64-bit PC")]
        [InlineData("X86-based PC", "32-bit PC")]
        public void GetSysInfoGivesMemoryClockAndSystemType(string systemType, string expected)
        {
            // The expectation maps a clock speed of 3400 to "3.4 Ghz" and 8589934592 to "8192 MB";
            // the two rows cover a lowercase x64 and an uppercase X86 system type.
            UseRepository("[Win32_ComputerSystem]\nTotalPhysicalMemory=8589934592\nSystemType=" + systemType + "\n[Win32_Processor]\nName=Core i7\nCurrentClockSpeed=3400\n");

            Assert.Equal("Processor: Core i7\nProcessor Clock Speed: 3.4 Ghz\nTotal RAM: 8192 MB\nSystem Type: " + expected, GetComputerInfo.GetSysInfo());
        }

        [Fact]
        public void GetWinSATGivesTheLevelOrQuestionMarksWithoutAnInstance()
        {
            UseRepository("[Win32_WinSAT]\nWinSPRLevel=5.9\n");
            Assert.Equal("5.9", GetComputerInfo.GetWinSAT());

            // A repository holding only a comment line has no Win32_WinSAT instance, and GetWinSAT
            // reports that as "??".
            UseRepository("; no instances\n");
            Assert.Equal("??", GetComputerInfo.GetWinSAT());
        }
    }
}
