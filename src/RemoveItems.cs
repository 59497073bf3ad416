/*
 * Deletes a named entry and all of its subkeys from HKEY_CLASSES_ROOT Directory\Background\shell.
 */
using Microsoft.Win32;
namespace Context_Menu_Editor
{
    class RemoveItems
    {
        public static bool RemoveItem(string itemName )
        {
            bool result = true;

            try
            {
                using (RegistryKey removeShell = Registry.ClassesRoot.OpenSubKey(@"Directory\Background\shell\", true))
                {
                    // Any exception, such as a name that does not exist, makes the method return
                    // false.
                    removeShell.DeleteSubKeyTree(itemName); 
                }
            }
            catch (System.Exception)
            {
                result = false;
            }
            
            return result;
        }
    }


}
