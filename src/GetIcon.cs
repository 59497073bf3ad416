/*
 * Wraps the shell32 ExtractIconEx and user32 DestroyIcon calls to read the first icon (index 0)
 * from a file at small or large size. Each method asks for one icon, copies the handle it wants
 * into a managed Icon, and then releases both native handles. It returns null when the file yields
 * no icon of that size.
 */
using System.Runtime.InteropServices;
namespace Context_Menu_Editor
{
    class GetIcon
    {
        [DllImport("shell32.dll", EntryPoint = "ExtractIconEx")]
        static extern int ExtractIconExA(string lpszFile, int nIconIndex, ref System.IntPtr phiconLarge, ref System.IntPtr phiconSmall, int nIcons);

        [DllImport("user32")]
        static extern int DestroyIcon(System.IntPtr hIcon);

        public static System.Drawing.Icon ExtractIconSmall(string path)
        {
            System.IntPtr largeIco = System.IntPtr.Zero;
            System.IntPtr smallIco = System.IntPtr.Zero;

            // ExtractIconEx fills both handle slots even though only one size is used here, which
            // is why both are passed to DestroyIcon.
            ExtractIconExA(path, 0, ref largeIco, ref smallIco, 1);

            System.Drawing.Icon smallIcon = null;
            if (smallIco != System.IntPtr.Zero) smallIcon = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(smallIco).Clone();
            // The returned Icon is a copy that owns its own handle, so both handles are destroyed.
            DestroyIcon(largeIco);
            DestroyIcon(smallIco);

            return smallIcon;
        }

        public static System.Drawing.Icon ExtractIconLarge(string path)
        {
            System.IntPtr largeIco = System.IntPtr.Zero;
            System.IntPtr smallIco = System.IntPtr.Zero;

            ExtractIconExA(path, 0, ref largeIco, ref smallIco, 1);

            System.Drawing.Icon largeIcon = null;
            // The clone is taken before DestroyIcon runs, because an Icon made by FromHandle does
            // not own the native handle it wraps.
            if (largeIco != System.IntPtr.Zero) largeIcon = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(largeIco).Clone();
            DestroyIcon(smallIco);
            DestroyIcon(largeIco);

            return largeIcon;
        }
    }
}
