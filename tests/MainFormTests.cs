/*
 * Drives MainForm against the real registry. It creates two uniquely named shell subkeys, one with
 * an Icon value, shows the form, checks the list and image list, then selects and removes the
 * entry that has an icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Context_Menu_Editor.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void ListsItemsWithTheirIconsAndRemovesTheSelectedOne()
        {
            string withIcon = "cme-test-" + Guid.NewGuid().ToString("N");
            string withoutIcon = "cme-test-" + Guid.NewGuid().ToString("N");
            RegistryKey shell = Registry.ClassesRoot.CreateSubKey(@"Directory\Background\shell");
            shell.CreateSubKey(withIcon).SetValue("Icon", GetIconTests.WriteImage());
            shell.CreateSubKey(withoutIcon).Close();
            // A repository with no instances keeps the info label independent of the machine's own
            // data.
            GetComputerInfoTests.UseRepository("; no instances\n");
            try
            {
                using (MainForm form = new MainForm())
                {
                    // Showing the form raises Load, which runs LoadItems.
                    form.Show();
                    ListView list = (ListView)form.Controls["listItems"];
                    Assert.True(list.Items.ContainsKey(withoutIcon));
                    Assert.False(list.SmallImageList.Images.ContainsKey(withoutIcon));
                    Assert.True(list.SmallImageList.Images.ContainsKey(withIcon));

                    list.Items[withIcon].Selected = true;
                    // Selecting the item raises SelectedIndexChanged, which shows the 32×32 large
                    // icon.
                    Assert.Equal(new Size(32, 32), ((PictureBox)form.Controls["pictureIcon"]).Image.Size);

                    ((Button)form.Controls["buttonRemove"]).PerformClick();
                    Assert.Null(shell.OpenSubKey(withIcon));
                    Assert.False(list.Items.ContainsKey(withIcon));
                }
            }
            finally
            {
                // Passing false tolerates a subkey that Remove already deleted, so cleanup also
                // runs after a failed assertion.
                shell.DeleteSubKeyTree(withIcon, false);
                shell.DeleteSubKeyTree(withoutIcon, false);
            }
        }
    }
}
