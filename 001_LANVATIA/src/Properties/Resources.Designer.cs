namespace LANVATIA.Properties
{
    /// <summary>Strongly typed access to the images in Resources.resx.</summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("LANVATIA.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap busy_book
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("busy_book", resourceCulture); }
        }

        internal static System.Drawing.Bitmap lanvatia_logo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("lanvatia_logo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap dalnonix_logo_small
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("dalnonix_logo_small", resourceCulture); }
        }

        internal static System.Drawing.Bitmap DALNONIX_blue
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DALNONIX_blue", resourceCulture); }
        }

        internal static System.Drawing.Bitmap connecting
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("connecting", resourceCulture); }
        }
    }
}
