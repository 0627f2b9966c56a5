namespace ProofOfLife.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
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
                    resourceMan = new global::System.Resources.ResourceManager("ProofOfLife.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Icon ProcessIcon
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("ProcessIcon"); }
        }

        internal static global::System.Drawing.Bitmap Help
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Help"); }
        }
    }
}
