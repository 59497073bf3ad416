/*
 * Checks that GetIcon gives a 16×16 small icon and a 32×32 large icon from a 48×48 PNG, and null
 * for a file that is not an image.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace Context_Menu_Editor.Tests
{
    public class GetIconTests
    {
        /// <summary>
        /// Writes a blank 48×48 PNG to a fixed temp path; MainFormTests also uses it as an item's
        /// Icon value.
        /// </summary>
        internal static string WriteImage()
        {
            string path = Path.Combine(Path.GetTempPath(), "cme-test-icon.png");
            using (Bitmap image = new Bitmap(48, 48))
            {
                image.Save(path, ImageFormat.Png);
            }
            return path;
        }

        [Fact]
        public void ExtractsSmallAndLargeIconsFromAnImageFile()
        {
            string path = WriteImage();

            Assert.Equal(new Size(16, 16), GetIcon.ExtractIconSmall(path).Size);
            Assert.Equal(new Size(32, 32), GetIcon.ExtractIconLarge(path).Size);
        }

        [Fact]
        public void GivesNoIconForAFileThatIsNoImage()
        {
            string path = Path.Combine(Path.GetTempPath(), "cme-test-icon.txt");
            File.WriteAllText(path, "no image");

            Assert.Null(GetIcon.ExtractIconSmall(path));
            Assert.Null(GetIcon.ExtractIconLarge(path));
        }
    }
}
