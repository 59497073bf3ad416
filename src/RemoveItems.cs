using Microsoft.Win32;
namespace Context_Menu_Editor
{
    class RemoveItems
    {
        public static bool RemoveItem(string itemName )
        {
            bool result = true;

            RegistryKey removeShell = Registry.ClassesRoot.OpenSubKey(@"Directory\Background\shell\", true);

            try
            {
                // A missing shell key, a missing item or a denied delete all end here, returning
                // false.
                removeShell.DeleteSubKeyTree(itemName); 
            }
            catch (System.Exception)
            {
                result = false;
            }
            
            return result;
        }
    }


}
