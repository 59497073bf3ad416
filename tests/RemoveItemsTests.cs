/*
 * Ensures the shell key exists, then checks that RemoveItem returns false for a random, absent
 * subkey name.
 */
using System;
using Microsoft.Win32;
using Xunit;

namespace Context_Menu_Editor.Tests
{
    public class RemoveItemsTests
    {
        [Fact]
        public void RemoveItemReturnsFalseForAMissingItem()
        {
            Registry.ClassesRoot.CreateSubKey(@"Directory\Background\shell").Close();

            Assert.False(RemoveItems.RemoveItem("cme-test-" + Guid.NewGuid().ToString("N")));
        }
    }
}
