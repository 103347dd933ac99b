using System;
using System.Xml;

namespace Scada.Server.Modules.MelvoLor.Config
{
    /// <summary>
    /// The data transfer options.
    /// </summary>
    [Serializable]
    internal class TransferOptions
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public TransferOptions()
        {
            // All six option objects always exist, so callers never need a null check even if
            // their XML is missing.
            CurDataTransferOptions = new CurDataTransferOptions();
            HistDataTransferOptions = new HistDataTransferOptions();
            EventTransferOptions = new EventTransferOptions();
            InCmdTransferOptions = new InCmdTransferOptions();
            OutCmdTransferOptions = new OutCmdTransferOptions();
            ArcReplicationOptions = new ArcReplicationOptions();
        }


        /// <summary>
        /// Gets the options for transferring current data.
        /// </summary>
        public CurDataTransferOptions CurDataTransferOptions { get; }

        /// <summary>
        /// Gets the options for transferring historical data.
        /// </summary>
        public HistDataTransferOptions HistDataTransferOptions { get; }

        /// <summary>
        /// Gets the options for transferring events.
        /// </summary>
        public EventTransferOptions EventTransferOptions { get; }

        /// <summary>
        /// Gets the options of receiving commands from the remote instance.
        /// </summary>
        public InCmdTransferOptions InCmdTransferOptions { get; }

        /// <summary>
        /// Gets the options of sending commands from this module to the remote instance.
        /// </summary>
        public OutCmdTransferOptions OutCmdTransferOptions { get; }

        /// <summary>
        /// Gets the options for transferring the complete archives.
        /// </summary>
        public ArcReplicationOptions ArcReplicationOptions { get; }


        /// <summary>
        /// Loads the configuration from the XML node.
        /// </summary>
        public void LoadFromXml(XmlNode xmlNode)
        {
            if (xmlNode == null)
                throw new ArgumentNullException(nameof(xmlNode));

            // The "is XmlElement" test also skips nodes that are not elements. A missing section
            // keeps its defaults, including Enabled = true.
            if (xmlNode.SelectSingleNode("CurDataTransferOptions") is XmlElement curDataTransferOptionsElem)
                CurDataTransferOptions.LoadFromXml(curDataTransferOptionsElem);

            if (xmlNode.SelectSingleNode("HistDataTransferOptions") is XmlElement histDataTransferOptionsElem)
                HistDataTransferOptions.LoadFromXml(histDataTransferOptionsElem);

            if (xmlNode.SelectSingleNode("EventTransferOptions") is XmlElement eventTransferOptionsElem)
                EventTransferOptions.LoadFromXml(eventTransferOptionsElem);

            if (xmlNode.SelectSingleNode("InCmdTransferOptions") is XmlElement inCmdTransferOptionsElem)
                InCmdTransferOptions.LoadFromXml(inCmdTransferOptionsElem);

            if (xmlNode.SelectSingleNode("OutCmdTransferOptions") is XmlElement outCmdTransferOptionsElem)
                OutCmdTransferOptions.LoadFromXml(outCmdTransferOptionsElem);

            if (xmlNode.SelectSingleNode("ArcReplicationOptions") is XmlElement arcReplicationOptionsElem)
                ArcReplicationOptions.LoadFromXml(arcReplicationOptionsElem);
        }

        /// <summary>
        /// Saves the configuration into the XML element.
        /// </summary>
        public void SaveToXml(XmlElement xmlElem)
        {
            if (xmlElem == null)
                throw new ArgumentNullException(nameof(xmlElem));

            // The element names here must match the ones in LoadFromXml, or that section would
            // reload as its defaults.
            CurDataTransferOptions.SaveToXml(xmlElem.AppendElem("CurDataTransferOptions"));
            HistDataTransferOptions.SaveToXml(xmlElem.AppendElem("HistDataTransferOptions"));
            EventTransferOptions.SaveToXml(xmlElem.AppendElem("EventTransferOptions"));
            InCmdTransferOptions.SaveToXml(xmlElem.AppendElem("InCmdTransferOptions"));
            OutCmdTransferOptions.SaveToXml(xmlElem.AppendElem("OutCmdTransferOptions"));
            ArcReplicationOptions.SaveToXml(xmlElem.AppendElem("ArcReplicationOptions"));
        }
    }
}
