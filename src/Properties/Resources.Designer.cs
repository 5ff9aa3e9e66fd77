namespace icaveri.Properties
{
    /// <summary>
    /// Strongly typed access to the bitmaps in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("icaveri.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap cmd
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cmd"); }
        }

        internal static System.Drawing.Bitmap folder
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("folder"); }
        }

        internal static System.Drawing.Bitmap gtkwave
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("gtkwave"); }
        }

        internal static System.Drawing.Bitmap gtkwave0
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("gtkwave0"); }
        }

        internal static System.Drawing.Bitmap icarus1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icarus1"); }
        }
    }
}
