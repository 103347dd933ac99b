using System;
using System.Collections.Generic;
using System.Xml;

namespace Scada.Server.Modules.MelvoLor.Config
{
    /// <summary>
    /// An item that associates channels or users for two instances of Rapid SCADA.
    /// </summary>
    [Serializable]
    internal class MappingItem
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public MappingItem()
        {
            // Both lists start empty, and LoadFromXml appends to them. Loading twice into the same
            // item duplicates IDs.
            LocalIDs = new List<int>();
            RemoteIDs = new List<int>();
        }


        /// <summary>
        /// Gets the local object identifiers.
        /// </summary>
        public List<int> LocalIDs { get; }

        /// <summary>
        /// Gets the remote object identifiers.
        /// </summary>
        public List<int> RemoteIDs { get; }


        /// <summary>
        /// Loads the item from the XML element.
        /// </summary>
        public void LoadFromXml(XmlElement xmlElem)
        {
            if (xmlElem == null)
                throw new ArgumentNullException(nameof(xmlElem));
            
            // An absent attribute gives an empty string, which is parsed as a range. What the two
            // true arguments do is defined by ScadaUtils.ParseRange.
            LocalIDs.AddRange(ScadaUtils.ParseRange(xmlElem.GetAttrAsString("localIDs", ""), true, true));
            RemoteIDs.AddRange(ScadaUtils.ParseRange(xmlElem.GetAttrAsString("remoteIDs", ""), true, true));
        }

        /// <summary>
        /// Saves the item into the XML element.
        /// </summary>
        public void SaveToXml(XmlElement xmlElem)
        {
            if (xmlElem == null)
                throw new ArgumentNullException(nameof(xmlElem));

            // The lists are written as range strings, the same format that ParseRange reads back
            // in LoadFromXml.
            xmlElem.SetAttribute("localIDs", LocalIDs.ToRangeString());
            xmlElem.SetAttribute("remoteIDs", RemoteIDs.ToRangeString());
        }
    }
}
