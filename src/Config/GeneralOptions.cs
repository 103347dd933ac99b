using System;
using System.Xml;

namespace Scada.Server.Modules.MelvoLor.Config
{
    /// <summary>
    /// General options.
    /// </summary>
    [Serializable]
    internal class GeneralOptions
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GeneralOptions()
        {
            // -1 in both masks means every archive is allowed. The queue holds 1000 items, and
            // data lives 3600 s.
            Active = true;
            ID = 0;
            Name = "";
            CmdCode = "";
            LocalArchiveMask = -1;
            RemoteArchiveMask = -1;
            MaxQueueSize = 1000;
            DataLifetime = 3600;
        }
        

        /// <summary>
        /// Gets or sets a value indicating whether the gate is active.
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// Gets or sets the ID of the gate.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the title that is used to display the gate in tables.
        /// </summary>
        public string Title => string.Format("[{0}] {1}", ID, Name);

        /// <summary>
        /// Gets or sets the gate code.
        /// </summary>
        /// <remarks>It is used by the remote instance to identify the gate.</remarks>
        public string CmdCode { get; set; }

        /// <summary>
        /// Gets or sets the archive bit mask to determine the archive which the module is connected with.
        /// </summary>
        /// <remarks>0 mask means that the module is not connected with any archives,
        /// -1 - is connected with all, O&lt;mask&lt;-1 - with the corresponding archives.</remarks>
        public int LocalArchiveMask { get; set; }

        /// <summary>
        /// Gets or sets the archive bit mask to determine the archive of the remote instance.
        /// </summary>
        public int RemoteArchiveMask { get; set; }

        /// <summary>
        /// Gets or sets the maximum queue size for asynchronous processing of outgoing packets.
        /// </summary>
        /// <remarks>The items are discarded if the limit is exceeded.</remarks>
        public int MaxQueueSize { get; set; }

        /// <summary>
        /// Gets or sets the lifetime of data accumulated in a queue, sec.
        /// </summary>
        public int DataLifetime { get; set; }


        /// <summary>
        /// Determines whether the local archive is allowed according to the mask.
        /// </summary>
        public bool LocalArchiveIsAllowed(int archiveMask)
        {
            // Example: mask 0b0101 with archive mask 0b0100 gives 4 > 0, so it is allowed. A mask
            // of 0 allows nothing. A negative result other than -1 is rejected, because the check
            // is > 0.
            return LocalArchiveMask == -1 || (LocalArchiveMask & archiveMask) > 0;
        }

        /// <summary>
        /// Loads the configuration from the XML node.
        /// </summary>
        public void LoadFromXml(XmlNode xmlNode)
        {
            if (xmlNode == null)
                throw new ArgumentNullException(nameof(xmlNode));

            // Active, ID, Name and CmdCode fall back to fixed values (false, 0, ""). The rest keep
            // their current values. A missing Active element therefore turns the gate off.
            Active = xmlNode.GetChildAsBool("Active", false);
            ID = xmlNode.GetChildAsInt("ID", 0);
            Name = xmlNode.GetChildAsString("Name", "");
            CmdCode = xmlNode.GetChildAsString("CmdCode", "");
            LocalArchiveMask = xmlNode.GetChildAsInt("LocalArchiveMask", LocalArchiveMask);
            RemoteArchiveMask = xmlNode.GetChildAsInt("RemoteArchiveMask", RemoteArchiveMask);
            MaxQueueSize = xmlNode.GetChildAsInt("MaxQueueSize", MaxQueueSize);
            DataLifetime = xmlNode.GetChildAsInt("DataLifetime", DataLifetime);
        }

        /// <summary>
        /// Saves the configuration into the XML element.
        /// </summary>
        public void SaveToXml(XmlElement xmlElem)
        {
            if (xmlElem == null)
                throw new ArgumentNullException(nameof(xmlElem));

            xmlElem.AppendElem("Active", Active);
            xmlElem.AppendElem("ID", ID);
            xmlElem.AppendElem("Name", Name);
            xmlElem.AppendElem("CmdCode", CmdCode);
            xmlElem.AppendElem("LocalArchiveMask", LocalArchiveMask);
            xmlElem.AppendElem("RemoteArchiveMask", RemoteArchiveMask);
            xmlElem.AppendElem("MaxQueueSize", MaxQueueSize);
            xmlElem.AppendElem("DataLifetime", DataLifetime);
        }
    }
}
