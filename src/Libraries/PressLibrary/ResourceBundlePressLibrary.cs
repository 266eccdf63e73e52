namespace PressLibrary
{
    using XRite.Localization;

    /// <summary>
    /// The object contains all the methods for generating the resource bundle.
    /// </summary>
    public class ResourceBundlePressLibrary : ResourceBundle
    {
        /// <summary>
        /// Shared resource bundle instance for Press Library.
        /// </summary>
        private static ResourceBundlePressLibrary m_resourceBundle;

        /// <summary>
        /// Resource Location of Press Library.
        /// </summary>
        private const string RESX_LOCATION = "PressLibrary.PressLibraryStrings";

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceBundlePressLibrary"/> class.
        /// Use <see cref="GetResourceBundlePressLibrary"/> to obtain the shared instance.
        /// </summary>
        private ResourceBundlePressLibrary()
        {
        }

        /// <summary>
        /// Get a <see cref="ResourceBundle"/> for this assembly.
        /// </summary>
        /// <returns>The <see cref="ResourceBundle"/> for this assembly.</returns>
        internal static ResourceBundle GetResourceBundlePressLibrary()
        {
            // The bundle is created on the first request and reused afterwards. The private
            // constructor means this method is the only way to get one, so every caller in the
            // assembly shares a single instance.
            if (m_resourceBundle == null)
            {
                m_resourceBundle = new ResourceBundlePressLibrary();
            }

            return m_resourceBundle;
        }

        /// <summary>
        /// Provides the location of Press Library String.
        /// </summary>
        /// <returns><see langword="string"/> resource path.</returns>
        protected override string GetResXStringLocation() => RESX_LOCATION;
    }
}
