using System;
using System.Collections.Generic;
using System.Xml;

namespace Scada.Server.Modules.MelvoLor.Config
{
    /// <summary>
    /// Object mapping options.
    /// </summary>
    /// <remarks>It is assumed that there are two instances of Rapid SCADA: local and remote.
    /// Local channel IDs are coordinated with remote channel IDs.
    /// Local user IDs are coordinated with remote user IDs.</remarks>
    [Serializable]
    internal class MappingOptions
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public MappingOptions()
        {
            // Both lists start empty. LoadFromXml only appends, so the options must be fresh
            // before loading, or items are duplicated.
            ChannelMappings = new List<MappingItem>();
            UserMappings = new List<MappingItem>();
        }

        /// <summary>
        /// Gets the channel mappings.
        /// </summary>
        public List<MappingItem> ChannelMappings { get; }

        /// <summary>
        /// Gets the user mappings.
        /// </summary>
        public List<MappingItem> UserMappings { get; }


        /// <summary>
        /// Loads the mappings from the XML element.
        /// </summary>
        private void LoadMappings(List<MappingItem> mappings, XmlNode parentNode)
        {
            // The cast to XmlElement assumes every matched MappingItem node is an element. List
            // order follows document order.
            foreach (XmlElement mappingItemElem in parentNode.SelectNodes("MappingItem"))
            {
                var mappingItem = new MappingItem();
                mappingItem.LoadFromXml(mappingItemElem);
                mappings.Add(mappingItem);
            }
        }

        /// <summary>
        /// Saves the mappings into the XML element.
        /// </summary>
        private void SaveMappings(List<MappingItem> mappings, XmlElement parentElem)
        {
            foreach (var mappingItem in mappings)
            {
                // Each item gets its own MappingItem child. An empty list still leaves an empty
                // parent element.
                mappingItem.SaveToXml(parentElem.AppendElem("MappingItem"));
            }
        }


        /// <summary>
        /// Loads the options from the XML node.
        /// </summary>
        public void LoadFromXml(XmlNode xmlNode)
        {
            if (xmlNode == null)
                throw new ArgumentNullException(nameof(xmlNode));

            // A missing ChannelMappings or UserMappings element leaves that list unchanged.
            if (xmlNode.SelectSingleNode("ChannelMappings") is XmlNode channelMappingsNode)
                LoadMappings(ChannelMappings, channelMappingsNode);

            if (xmlNode.SelectSingleNode("UserMappings") is XmlNode userMappingsNode)
                LoadMappings(UserMappings, userMappingsNode);
        }

        /// <summary>
        /// Saves the options into the XML element.
        /// </summary>
        public void SaveToXml(XmlElement xmlElem)
        {
            if (xmlElem == null)
                throw new ArgumentNullException(nameof(xmlElem));

            // Both containers are always written, even when they are empty, so the loader finds
            // them.
            SaveMappings(ChannelMappings, xmlElem.AppendElem("ChannelMappings"));
            SaveMappings(UserMappings, xmlElem.AppendElem("UserMappings"));
        }
    }
}
