using System;
using System.Xml;

namespace Scada.Server.Modules.MelvoLor.Config
{
    /// <summary>
    /// Options for a certain type of data transfer.
    /// </summary>
    [Serializable]
    internal abstract class DataTransferOptions
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public DataTransferOptions()
        {
            // A new instance is enabled. Loading from XML, however, uses false when the attribute
            // is absent.
            Enabled = true;
        }


        /// <summary>
        /// Gets or sets a value indicating whether the transfer operations are enabled.
        /// </summary>
        public bool Enabled { get; set; }


        /// <summary>
        /// Loads the options from the XML element.
        /// </summary>
        public virtual void LoadFromXml(XmlElement xmlElem)
        {
            if (xmlElem == null)
                throw new ArgumentNullException(nameof(xmlElem));

            // The default is false, not the current value. A section without an "enabled"
            // attribute is therefore disabled after loading, even though the constructor enables
            // it.
            Enabled = xmlElem.GetAttrAsBool("enabled", false);
        }

        /// <summary>
        /// Saves the options into the XML element.
        /// </summary>
        public virtual void SaveToXml(XmlElement xmlElem)
        {
            if (xmlElem == null)
                throw new ArgumentNullException(nameof(xmlElem));

            // Enabled is stored as an attribute rather than a child element, so subclasses can add
            // child elements freely.
            xmlElem.SetAttribute("enabled", Enabled);
        }
    }
}
