using System.Configuration;
using System.Xml;

namespace WelneVex
{
    /// <summary>
    /// A configuration section of add elements with a key and a value. ConfigFunctions edits the
    /// entries in the file as XML, so the section keeps the XML it was read with and writes it back
    /// unchanged when the configuration is saved.
    /// </summary>
    public class NameValueCollectionConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// The section element as read from the file, or null for a new section.
        /// </summary>
        private string sectionXml;

        protected override void DeserializeSection(XmlReader reader)
        {
            reader.MoveToContent();
            sectionXml = reader.ReadOuterXml();
            // Mono keeps the raw XML only when the section hands it over itself.
            SectionInformation.SetRawXml(sectionXml);
        }

        protected override string SerializeSection(ConfigurationElement parentElement, string name, ConfigurationSaveMode saveMode)
        {
            // A new section is written as an empty element of its own name.
            return sectionXml ?? "<" + name + " />";
        }
    }
}
