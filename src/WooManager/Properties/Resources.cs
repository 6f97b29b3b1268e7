using System.Drawing;

namespace WooManager.Properties
{
    /// <summary>
    /// Toolbar and menu images of SiPictureBox. The art is missing: each is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Placeholder() => new Bitmap(16, 16);

        internal static Bitmap folder_yellow => Placeholder();
        internal static Bitmap edit_paste => Placeholder();
        internal static Bitmap document_edit => Placeholder();
        internal static Bitmap edit_delete => Placeholder();
    }
}
