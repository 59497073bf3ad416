/*
 * Lists the subkeys of HKEY_CLASSES_ROOT\Directory\Background\shell and lets the user delete one.
 * LoadItems fills the list with each subkey's small icon. Selecting an entry shows its large icon,
 * and Remove passes the selected name to RemoveItems.RemoveItem. Each subkey name is used as the
 * item's key, text and image key, which ties list entries to their images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Context_Menu_Editor
{
    public partial class MainForm : Form
    {
        private const string ShellKey = @"Directory\Background\shell";

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            labelInfo.Text = GetComputerInfo.GetOSName() + "\n" + GetComputerInfo.GetSysInfo() + "\n" + GetComputerInfo.GetUserInfo() + "\n" + "Windows Experience Index: " + GetComputerInfo.GetWinSAT();
            LoadItems();
        }

        private static string GetIconPath(string itemName)
        {
            using (RegistryKey item = Registry.ClassesRoot.OpenSubKey(ShellKey + "\\" + itemName))
            {
                // Null when the subkey is gone, or when its Icon value is missing or is not a
                // string.
                return item == null ? null : item.GetValue("Icon") as string;
            }
        }

        private void LoadItems()
        {
            listItems.Items.Clear();
            // Both are cleared together so that images from the previous load do not linger under
            // old names.
            imageListSmall.Images.Clear();
            using (RegistryKey shell = Registry.ClassesRoot.OpenSubKey(ShellKey))
            {
                if (shell == null)
                {
                    return;
                }

                foreach (string itemName in shell.GetSubKeyNames())
                {
                    string iconPath = GetIconPath(itemName);
                    // Entries without an Icon value, or whose icon extraction gives null, are
                    // still listed but have no matching image.
                    using (Icon icon = iconPath == null ? null : GetIcon.ExtractIconSmall(iconPath))
                    {
                        if (icon != null)
                        {
                            imageListSmall.Images.Add(itemName, icon);
                        }
                    }
                    listItems.Items.Add(itemName, itemName, itemName);
                }
            }
        }

        private void listItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared; in that case the last shown icon
            // stays.
            if (listItems.SelectedItems.Count == 0)
            {
                return;
            }

            string iconPath = GetIconPath(listItems.SelectedItems[0].Text);
            using (Icon icon = iconPath == null ? null : GetIcon.ExtractIconLarge(iconPath))
            {
                // Falls back to the appshortcut resource when there is no icon path or when
                // extraction gives null.
                pictureIcon.Image = icon == null ? Properties.Resources.appshortcut : icon.ToBitmap();
            }
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            LoadItems();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (listItems.SelectedItems.Count == 0)
            {
                return;
            }

            // Only a successful removal reloads the list; on failure the list is kept and the
            // message uses the form's title as its caption.
            if (RemoveItems.RemoveItem(listItems.SelectedItems[0].Text))
            {
                LoadItems();
            }
            else
            {
                MessageBox.Show("The item could not be removed.", Text);
            }
        }
    }
}
