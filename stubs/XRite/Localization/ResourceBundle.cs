// Working replacement for the maker's XRite localization framework (stubs/): strings from a subclass's .resources.
using System.Resources;

namespace XRite.Localization
{
    public abstract class ResourceBundle
    {
        private ResourceManager m_resourceManager;

        /// <summary>The name of the .resources (without extension) in the subclass's assembly.</summary>
        protected abstract string GetResXStringLocation();

        /// <summary>The text of the key; the key itself where the resources lack it.</summary>
        public string GetString(string key)
        {
            if (m_resourceManager == null)
            {
                m_resourceManager = new ResourceManager(GetResXStringLocation(), GetType().Assembly);
            }
            return m_resourceManager.GetString(key) ?? key;
        }
    }
}
