namespace MirLibraryManipulator.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("MirLibraryManipulator.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap back
        {
            get { return (Bitmap)ResourceManager.GetObject("back", Culture); }
        }

        internal static Bitmap BG_Tile
        {
            get { return (Bitmap)ResourceManager.GetObject("BG_Tile", Culture); }
        }

        internal static Bitmap next
        {
            get { return (Bitmap)ResourceManager.GetObject("next", Culture); }
        }

        internal static Bitmap state
        {
            get { return (Bitmap)ResourceManager.GetObject("state", Culture); }
        }
    }
}
