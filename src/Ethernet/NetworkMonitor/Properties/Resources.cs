/*
 * Loads the check bitmap from the assembly's embedded resources through one ResourceManager, which
 * is created on first access and reused by every later read.
 */
namespace Vector.CANalyzer.Ethernet.NetworkMonitor.Properties
{
    /// <summary>
    /// Access to the images of Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded resource name of Resources.resx, or
                    // every lookup finds nothing.
                    resourceMan = new System.Resources.ResourceManager("Vector.CANalyzer.Ethernet.NetworkMonitor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The check mark of the selected sort item.
        /// </summary>
        internal static System.Drawing.Bitmap check
        {
            get
            {
                // The cast throws at run time if the stored object is not a Bitmap.
                return (System.Drawing.Bitmap)ResourceManager.GetObject("check");
            }
        }
    }
}
