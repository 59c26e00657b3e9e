using System.Configuration;

namespace WelneVex
{
    /// <summary>
    /// A configuration section group with an explicitly declared type.
    /// </summary>
    internal class ConfigurationGroup : ConfigurationSectionGroup
    {
        /// <summary>
        /// The group type use with the ConfigurationSectionGroup
        /// </summary>
        private const string groupType = "System.Configuration.ConfigurationSectionGroup";

        public ConfigurationGroup()
        {
            // The type string is stored so the saved group declaration names a concrete section
            // group class.
            this.Type = ConfigurationGroup.groupType;
        }
    }
}
