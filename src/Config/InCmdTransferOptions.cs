using System;
using System.Xml;

namespace Scada.Server.Modules.MelvoLor.Config
{
    /// <summary>
    /// Options of receiving commands from the remote instance.
    /// </summary>
    [Serializable]
    internal class InCmdTransferOptions : CmdTransferOptions
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public InCmdTransferOptions()
        {
            // The default polling rate is 1000 ms, so the command queue is read once per second.
            PollingRate = 1000;
        }


        /// <summary>
        /// Gets or sets the period of obtaining commands from the queue, ms.
        /// </summary>
        public int PollingRate { get; set; }


        /// <summary>
        /// Loads the options from the XML element.
        /// </summary>
        public override void LoadFromXml(XmlElement xmlElem)
        {
            base.LoadFromXml(xmlElem);
            // A missing PollingRate keeps the current value. Zero or negative values pass through
            // unchanged.
            PollingRate = xmlElem.GetChildAsInt("PollingRate", PollingRate);
        }

        /// <summary>
        /// Saves the options into the XML element.
        /// </summary>
        public override void SaveToXml(XmlElement xmlElem)
        {
            base.SaveToXml(xmlElem);
            xmlElem.AppendElem("PollingRate", PollingRate);
        }
    }
}
